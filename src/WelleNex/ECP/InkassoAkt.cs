namespace WelleNex.ECP
{
    /// <summary>
    ///     Ein Inkassoakt, wie ihn EcpClient.SendAkt an ECP schickt
    /// </summary>
    [XMLName("InkassoAkt")]
    public class InkassoAkt : Base<InkassoAkt>
    {
    }
}
