// Stand-in for I2 Localization's I2.Loc.TermsPopupAttribute (not the library): an inspector term picker
// filter; there is no inspector here, so it only keeps its filter.
namespace I2.Loc
{
    public class TermsPopupAttribute : UnityEngine.PropertyAttribute
    {
        public string Filter { get; private set; }

        public TermsPopupAttribute(string filter = null)
        {
            Filter = filter;
        }
    }
}
