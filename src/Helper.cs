/*
 * Extension methods that turn any object into an XML string with XmlSerializer and back again.
 * SaveManager uses them to keep SaveState in PlayerPrefs, so the type needs a public parameterless
 * constructor and public fields.
 */
using System.IO;
using System.Xml.Serialization;

public static class  Helper
{
  
    public static string Serialize<T>(this T toSerialize)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
        StringWriter textWriter = new StringWriter();
        xmlSerializer.Serialize(textWriter, toSerialize);
        return textWriter.ToString();
    }

    public static T Deserialize<T>(this string toDeserialize)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
        StringReader textReader = new StringReader(toDeserialize);
        return (T)xmlSerializer.Deserialize(textReader);
    }
}
