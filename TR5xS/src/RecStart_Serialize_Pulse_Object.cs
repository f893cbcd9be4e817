/*
 * XML root wrapper for pulse recording-start detail. Its parameterless constructor creates the
 * detail member.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TR5xS {
    [XmlRoot("RecStartPulseTable")]
    public class RecStart_Serialize_Pulse_Object {
        public RecStartDetail_TR55i_PulseData RecDetailPulseData;

        public RecStart_Serialize_Pulse_Object() {
            RecDetailPulseData = new RecStartDetail_TR55i_PulseData();
        }
    }
}
