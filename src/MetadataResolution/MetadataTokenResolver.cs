/*
 * Resolves metadata tokens into runtime type and field handles within the module that contains
 * this class. On first use of the class, its static constructor stores that module's handle in
 * CurrentModuleHandle. It gets there through the small wrapper methods: type handle to Type, Type
 * to assembly, assembly to the first of its modules, and that module to its handle. Both resolve
 * methods then read that shared handle.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace MetadataResolution
{
    internal partial class MetadataTokenResolver
    {
        /// <summary>
        /// Written once by the static constructor and read by every lookup, so each token is
        /// interpreted against this module's metadata.
        /// </summary>
        internal static System.ModuleHandle CurrentModuleHandle;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) 
        {
            return CurrentModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.RuntimeFieldHandle ResolveFieldHandle(int token) 
        {
            return CurrentModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
            InitializeInstance(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MetadataTokenResolver()
        {
            // GetAssemblyModules returns object, so the cast to object[] relies on array
            // covariance from Module[]; index 0 takes the first module listed.
            CurrentModuleHandle = GetModuleHandle(((object[])GetAssemblyModules(ToType(typeof(MetadataTokenResolver).TypeHandle).Assembly))[0]);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            // Constant result; nothing is checked.
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSuppressed()
        {
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type ToType(System.RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyModules(object c)
        {
            return ((Assembly)c).GetModules();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.ModuleHandle GetModuleHandle(object c)
        {
            return ((System.Reflection.Module)c).ModuleHandle;
        }

        /// <summary>Called by the constructor for each new instance; it has no effect.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
        }
    }
}
