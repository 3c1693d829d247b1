// Stand-in for the Firebase SDK: the scripts only name its namespaces, so one empty type each.
namespace Firebase
{
    public class FirebaseApp
    {
    }
}

namespace Firebase.Analytics
{
    public class FirebaseAnalytics
    {
    }
}
