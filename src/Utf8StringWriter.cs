using System.IO;
using System.Text;

/// <summary>
/// Nutzung von Utf8 bei XmlString erzeugung
/// </summary>
public class Utf8StringWriter : StringWriter
{
    public override Encoding Encoding
    {
        get { return Encoding.UTF8; }
    }
}
