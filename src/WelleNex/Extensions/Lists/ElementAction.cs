namespace WelleNex.Extensions.Lists
{
    /// <summary>
    ///     Was ListHelperClass.DoInsertUpdateDelete mit einem Element tut
    /// </summary>
    public enum ElementAction
    {
        Insert,
        Update,
        Delete
    }
}
