/*
 * XML root wrapper for TemprPt recording-start detail. The parameterless constructor pre-creates
 * the detail member.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TR5xS {
    [XmlRoot("RecStartTemprPtTable")]
    public class RecStart_Serialize_TemprPt_Object {
        public RecStartDetail_TR55i_TemprPtData RecDetailTemprPtData;

        public RecStart_Serialize_TemprPt_Object() {
            RecDetailTemprPtData = new RecStartDetail_TR55i_TemprPtData();
        }
    }
}
