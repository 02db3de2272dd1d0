// Stand-in for the Firebase SDK (Firebase, Firebase.Analytics): the scripts only import these namespaces and call nothing in them.
namespace Firebase
{
	internal static class Placeholder { }
}

namespace Firebase.Analytics
{
	internal static class Placeholder { }
}
