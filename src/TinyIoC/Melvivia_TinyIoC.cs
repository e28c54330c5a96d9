#if !MF
#define USE_PARALLEL
#define USE_TASKS
#define USE_WEAKREFERENCE
#define USE_ASYNCKEYWORD
#define USE_REFLECTION_BINDING
#define USE_REFLECTIONEMIT_OPTIMIZER
#endif

namespace TinyIoC
{
    using System.Linq.Expressions;
#if !MF
#endif
#if USE_REFLECTIONEMIT_OPTIMIZER
    using System.Reflection.Emit;
#endif

    /// <summary>
    /// Specifies the action to take when attempting to resolve a named type and it fails
    /// </summary>
    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// Try and resolve the type as unnamed (i.e. without a name)
        /// </summary>
        AttemptUnnamedResolution = 0,

        /// <summary>
        /// Fail resolution
        /// </summary>
        Fail = 1
    }

    /// <summary>
    /// Specifies the action to take when we try to resolve a type that has not been
    /// registered with the container
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve the type, even if it has not been registered.
        /// </summary>
        AttemptResolve = 0,

        /// <summary>
        /// Fail resolution is type has not been registered
        /// </summary>
        Fail = 1,

        /// <summary>
        /// Attempt to resolve unregistered type if requested type is generic 
        /// and no registration exists for specific generic parameters used.
        /// If generic parameters used to request the resolution were registered then they will be used to construct the instance.
        /// </summary>
        GenericsOnly = 2,
    }
}
