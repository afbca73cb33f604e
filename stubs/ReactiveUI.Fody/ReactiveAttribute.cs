// Stand-in for ReactiveUI.Fody's [Reactive], which no registry serves. The real package is a
// build-time weaver that makes marked properties raise change notifications; there is no weaving
// here, so the attribute only marks them.
using System;

namespace ReactiveUI.Fody.Helpers
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReactiveAttribute : Attribute
    {
    }
}
