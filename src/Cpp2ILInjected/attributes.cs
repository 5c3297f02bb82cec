/*
 * Declares three attribute types whose public string fields tag other declarations with token,
 * address and field-offset text, then applies the first two to internal attribute classes in the
 * Microsoft.CodeAnalysis and System.Runtime.CompilerServices namespaces. These fields are set only
 * through named arguments in attribute usages, and no code here reads them. Every constructor
 * shown has an empty body, so arguments such as flag, flags or version are accepted but not kept
 * on the instance.
 */
using System;
using Cpp2ILInjected;

namespace Cpp2ILInjected
{
    public sealed class TokenAttribute : Attribute
    {
        public string Token;
    }

    public sealed class AddressAttribute : Attribute
    {
        /// <summary>
        /// RVA, Offset and Length are held as hexadecimal text, not numbers; in every usage here
        /// RVA exceeds Offset by 0x1400, e.g. 0x525EC0 against 0x524AC0.
        /// </summary>
        public string RVA;

        public string Offset;

        public string Length;
    }

    public sealed class FieldOffsetAttribute : Attribute
    {
        public string Offset;
    }
}

namespace Microsoft.CodeAnalysis
{
    [Token(Token = "0x2000002")]
    internal sealed class EmbeddedAttribute : Attribute
    {
        [Token(Token = "0x6000001")]
        [Address(RVA = "0x525EC0", Offset = "0x524AC0", Length = "0x7")]
        public EmbeddedAttribute()
        {
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// AllowMultiple and Inherited are false, so a target carries at most one NullableAttribute and
    /// derived classes do not pick it up.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    [Token(Token = "0x2000003")]
    internal sealed class NullableAttribute : Attribute
    {
        [Token(Token = "0x6000002")]
        [Address(RVA = "0x4531600", Offset = "0x4530200", Length = "0x408")]
        public NullableAttribute(byte flag)
        {
        }

        /// <summary>
        /// The byte-array overload lets a usage pass several flags where the other constructor
        /// takes one.
        /// </summary>
        [Token(Token = "0x6000003")]
        [Address(RVA = "0x583D50", Offset = "0x582950", Length = "0x31")]
        public NullableAttribute(byte[] flags)
        {
        }
    }
    
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    [Token(Token = "0x2000004")]
    internal sealed class NullableContextAttribute : Attribute
    {
        [Token(Token = "0x6000004")]
        [Address(RVA = "0x2FBC280", Offset = "0x2FBAE80", Length = "0x26")]
        public NullableContextAttribute(byte flag)
        {
        }
    }


    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    [Token(Token = "0x2000005")]
    internal sealed class ScopedRefAttribute : Attribute
    {
        [Token(Token = "0x6000005")]
        [Address(RVA = "0x525EC0", Offset = "0x524AC0", Length = "0x7")]
        public ScopedRefAttribute()
        {
        }
    }

    /// <summary>
    /// Applies only to a module, at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [Token(Token = "0x2000006")]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        [Token(Token = "0x6000006")]
        [Address(RVA = "0x60E3A0", Offset = "0x60CFA0", Length = "0x24")]
        public RefSafetyRulesAttribute(int version)
        {
        }
    }
}
