// Stand-in for CoreText (Xamarin.iOS): the app only imports the namespace; one real enum keeps it declared.
namespace CoreText
{
    public enum CTTextAlignment : byte { }
}
