/*
 * XML root wrapper for electric recording-start detail. The constructor makes sure the member is
 * never null after construction.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TR5xS {
    [XmlRoot("RecStartElectricTable")]
    public class RecStart_Serialize_Electric_Object {
        public RecStartDetail_TR55i_ElectricData RecDetailElectricData;

        public RecStart_Serialize_Electric_Object() {
            RecDetailElectricData = new RecStartDetail_TR55i_ElectricData();
        }
    }
}
