using System.Globalization;
using Zalretor.Chauffeur.Services;

namespace Zalretor.Chauffeur.Globalization
{
    // The strings service of Android: the culture is the device's
    public class AndroidStringService : StringServiceBase
    {
        public AndroidStringService()
        {
            m_culture = GetCurrentCulture();
        }

        public override CultureInfo GetCurrentCulture()
        {
            return CultureInfo.CurrentUICulture;
        }
    }
}
