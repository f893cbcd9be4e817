using System.Windows.Forms;
using Td5xFibCom_CS.dll;

namespace TR5xS
{
}
