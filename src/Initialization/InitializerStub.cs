/*
 * Defines a class whose static constructor and static methods have empty bodies, while the
 * instance constructor only hands the new object to InitializeInstance; NoInlining keeps each
 * member a separate call.
 */
using System.Runtime.CompilerServices;

namespace Initialization
{
    internal partial class InitializerStub
    {
        private static bool initialized;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoNothing() 
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InitializerStub()
        {
            InitializeInstance(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static InitializerStub()
        {
        }

        /// <summary>Called by the constructor for each new instance; it has no effect.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
        }
    }
}
