// Namespaces that files import and that hold nothing.
namespace Dorriria.Math.Utility
{
}

namespace Dorriria.BasicGeometry
{
}
