// Namespaces that using lines name but that hold no type.
namespace SuperBrowser.Fragment
{
}
