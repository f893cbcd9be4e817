using System.Windows.Forms;

namespace TR5xS
{
}
