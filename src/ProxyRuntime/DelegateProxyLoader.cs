/*
 * Fills each public field of a type in the manifest module with a delegate, bound to a method
 * found through a metadata token derived from that field's own token.
 */
using System;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ProxyRuntime
{
    internal class DelegateProxyLoader
    {
        internal static Module TargetModule;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegates(int typeRow)
        {
            // 0x2000000 is the TypeDef table tag, so typeRow is a row number. For example, 5 gives
            // token 0x02000005.
            Type type = DelegateProxyLoader.TargetModule.ResolveType((int)(0x2000000L + typeRow));
            foreach (FieldInfo field in type.GetFields())
            {
                // Adding 0x06000000 to a field token (tag 0x04) carries the tag to 0x0A, the
                // MemberRef table, at the field's row; for example, field 0x04000003 resolves
                // token 0x0A000003.
                MethodInfo method = (MethodInfo)DelegateProxyLoader.TargetModule.ResolveMethod((int)(0x6000000L + field.MetadataToken));
                // SetValue with a null target needs a static field, and type doubles as the
                // delegate type, so it must derive from Delegate.
                field.SetValue(null, Delegate.CreateDelegate(type, method));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DelegateProxyLoader()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DelegateProxyLoader()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
            TargetModule = typeof(DelegateProxyLoader).Assembly.ManifestModule;
        }

        internal delegate void ObjectHandler(object target);
    }
}
