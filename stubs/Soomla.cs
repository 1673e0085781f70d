// Stand-in for the Soomla store plug-in, which can't be had here: the scripts only name its namespace.
namespace Soomla.Store {
}
