/*
 * XML root wrapper for voltage recording-start detail. The constructor pre-creates the detail
 * member.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TR5xS {
    [XmlRoot("RecStartVoltTable")]
    public class RecStart_Serialize_Volt_Object {
        public RecStartDetail_TR55i_VoltData RecDetailVoltData;

        public RecStart_Serialize_Volt_Object() {
            RecDetailVoltData = new RecStartDetail_TR55i_VoltData();
        }
    }
}
