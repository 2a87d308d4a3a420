// Namespaces that the first commit's using lines name and that hold no type yet.
namespace SuperBrowser.Fragment
{
}
