// Stand-in for the Xceed toolkit's DropDownButton: a button whose Content is its caption and whose
// Click the owner handles (the owner opens its own menu).
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class DropDownButton : Button
    {
    }
}
