// Stand-in for TinyIoC's container, which no package registry here serves: it resolves a concrete
// type that nothing registered through its public constructor, a new instance each time.
using System;

namespace TinyIoC
{
    public sealed class TinyIoCContainer
    {
        public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

        public ResolveType Resolve<ResolveType>() where ResolveType : class
        {
            return Activator.CreateInstance<ResolveType>();
        }
    }
}
