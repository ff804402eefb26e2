// Stand-in for the List & Label 19 exceptions (combit.ListLabel19.ListLabelException and the user-abort one).
using System;

namespace combit.ListLabel19
{
    public class ListLabelException : Exception
    {
        public ListLabelException(string message) : base(message)
        {
        }
    }

    public class LL_User_Aborted_Exception : ListLabelException
    {
        public LL_User_Aborted_Exception() : base("User aborted")
        {
        }
    }
}
