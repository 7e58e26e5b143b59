using System.Xml.Serialization;

namespace Jalvino
{
    /// <summary>
    /// A training as the gym service keeps it: an SWorkout written as XML.
    /// </summary>
    internal class InExport
    {
        public SWorkout OpenXMLFile(string xml)
        {
            using StringReader reader = new StringReader(xml);
            return (SWorkout)new XmlSerializer(typeof(SWorkout)).Deserialize(reader);
        }

        public string SaveXMLFile(SWorkout workout)
        {
            using StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(SWorkout)).Serialize(writer, workout);
            return writer.ToString();
        }
    }
}
