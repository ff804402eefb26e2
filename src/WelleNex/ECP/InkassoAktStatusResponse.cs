namespace WelleNex.ECP
{
    /// <summary>
    ///     Antwort von ECP auf EcpClient.GetStatus
    /// </summary>
    [XMLName("InkassoAktStatusResponse")]
    public class InkassoAktStatusResponse : Base<InkassoAktStatusResponse>
    {
    }
}
