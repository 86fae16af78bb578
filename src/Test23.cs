/*
 * Declares an empty public class, Test23, with no members or behaviour.
 */
using System.Windows.Forms;

namespace Logger
{
    public class Test23
    {
    }
}
