using System.Windows;
using System.Windows.Controls;

namespace PelnoTro.UI.Control.TimeLine.linkedin
{
    interface IContentBuilder
    {
        DependencyObject GetContent();
        void UpdateText();
        void UpdateDate();
    }
}
