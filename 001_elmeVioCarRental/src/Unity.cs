// The code names Unity 4's namespace; the served Unity 5 package has the same types under Unity and Unity.Lifetime
global using Unity;
global using Unity.Lifetime;

namespace Microsoft.Practices.Unity { }
