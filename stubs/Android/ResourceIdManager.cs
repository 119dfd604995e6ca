// Stand-in for the one member of the Xamarin.Android runtime (Mono.Android) that the resource
// table calls. On a phone it updates the ids of referenced libraries' resources; this build has
// no other resource tables, so the ids keep their values.

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
