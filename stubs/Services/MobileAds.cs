// Stand-in for the AdMob plug-in type (GoogleMobileAds.Api) that the event args name; an ad
// service, not rebuilt.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
