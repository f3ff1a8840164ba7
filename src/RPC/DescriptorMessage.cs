/*
 * Gives each derived message class a shared Parser and gRPC Marshaller, decoding in MergeFrom
 * driven by field descriptors, and encoding in walk. Walk serves both WriteTo and CalculateSize,
 * so the size and the bytes come from the same code. Clone, merging from another message, Equals
 * and GetHashCode all go through the encoded bytes, so they follow exactly what walk writes and
 * what MergeFrom reads. A derived class stores its oneof, if it has one, through SetOneof and
 * GetOneof instead of its own fields. The descriptor is looked up once per message type and then
 * cached.
 */
using System;
using System.Collections;
using System.Linq;
using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace SyleLia.RPC
{
    /// <summary>
    /// Protobuf message behaviour for the message classes of the helper and update protocols.
    /// Fields are read and written in standard wire format by walking the message's descriptor
    /// (its Descriptor property) and reaching each value through the field's accessor, so a
    /// message class holds only its properties. Repeated fields are written unpacked, which is
    /// what these protocols use (only repeated strings and messages).
    /// </summary>
    public abstract class DescriptorMessage<T> : pb::IMessage<T> where T : DescriptorMessage<T>, new()
    {
        /// <summary>
        /// Each parse calls new T() for an empty message and then MergeFrom(CodedInputStream) on
        /// it. Repeated properties must therefore be non-null on a fresh instance, because
        /// MergeFrom adds items to them.
        /// </summary>
        public static pb::MessageParser<T> Parser { get; } = new pb::MessageParser<T>(() => new T());

        /// <summary>The gRPC marshaller of this message type, from its Parser and ToByteArray.</summary>
        public static grpc::Marshaller<T> Marshaller { get; } = grpc::Marshallers.Create((T message) => pb::MessageExtensions.ToByteArray(message), Parser.ParseFrom);

        /// <summary>
        /// Static in a generic class, so each message type T caches its own descriptor; it is null
        /// until the first Descriptor read.
        /// </summary>
        private static pbr::MessageDescriptor descriptor;

        // Storage of the message's one oneof, if it has one: the set member and its field number.
        private object oneof;
        /// <summary>
        /// 0 means no member is set; proto field numbers start at 1, so 0 never names a member.
        /// </summary>
        private int oneofCase;

        /// <summary>
        /// Reads T's public static Descriptor property by reflection on first use and caches it. T
        /// must declare that property, or GetProperty returns null and the read throws. Being an
        /// explicit interface member, it doesn't clash with T's own static Descriptor.
        /// </summary>
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return descriptor ?? (descriptor = (pbr::MessageDescriptor)typeof(T).GetProperty("Descriptor").GetValue(null)); }
        }

        /// <summary>
        /// Field number of the set oneof member, or 0 when none is set.
        /// </summary>
        protected int OneofCase
        {
            get { return oneofCase; }
        }

        /// <summary>
        /// Returns the stored value only when fieldNumber is the set member; asking for any other
        /// member gives null. Example: after SetOneof(3, x), GetOneof&lt;X&gt;(3) is x and
        /// GetOneof&lt;X&gt;(2) is null.
        /// </summary>
        protected TValue GetOneof<TValue>(int fieldNumber) where TValue : class
        {
            return oneofCase == fieldNumber ? (TValue)oneof : null;
        }

        /// <summary>
        /// Setting a member replaces whichever member was set before; passing null clears the oneof
        /// to case 0, whatever fieldNumber is given.
        /// </summary>
        protected void SetOneof(int fieldNumber, object value)
        {
            oneof = value;
            oneofCase = value == null ? 0 : fieldNumber;
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of the input or of the enclosing message,
        /// and applies each field as it arrives.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            var type = ((pb::IMessage)this).Descriptor;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Unknown field numbers, and known fields arriving with a different wire type than
                // wireType gives, are skipped and not kept. They are therefore absent from any
                // later encoding, Clone or MergeFrom(T).
                var field = type.FindFieldByNumber(pb::WireFormat.GetTagFieldNumber(tag));
                if (field == null || pb::WireFormat.GetTagWireType(tag) != wireType(field))
                {
                    input.SkipLastField();
                    continue;
                }
                object value;
                switch (field.FieldType)
                {
                    case pbr::FieldType.String: value = input.ReadString(); break;
                    case pbr::FieldType.Bool: value = input.ReadBool(); break;
                    case pbr::FieldType.Int32: value = input.ReadInt32(); break;
                    case pbr::FieldType.Int64: value = input.ReadInt64(); break;
                    // The raw number becomes the field's CLR enum type even when no member of that
                    // enum has that number.
                    case pbr::FieldType.Enum: value = Enum.ToObject(field.EnumType.ClrType, input.ReadEnum()); break;
                    case pbr::FieldType.Message:
                        // A singular message field that already holds a value is merged into, as
                        // protobuf requires when the field appears more than once. Repeated
                        // entries and unset fields get a fresh instance of the field's CLR type.
                        var message = (field.IsRepeated ? null : (pb::IMessage)field.Accessor.GetValue(this)) ?? (pb::IMessage)Activator.CreateInstance(field.MessageType.ClrType);
                        input.ReadMessage(message);
                        value = message;
                        break;
                    default:
                        throw new NotSupportedException("Field type " + field.FieldType + " of " + field.FullName);
                }
                // Repeated values are appended to the list the property returns, so that list must
                // exist. Singular values are overwritten, so the last occurrence wins.
                if (field.IsRepeated)
                {
                    ((IList)field.Accessor.GetValue(this)).Add(value);
                }
                else
                {
                    field.Accessor.SetValue(this, value);
                }
            }
        }

        /// <summary>
        /// Uses the same walk as CalculateSize, so the bytes written match the computed size.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            walk(output);
        }

        public int CalculateSize()
        {
            // A null stream makes walk count bytes without writing any.
            return walk(null);
        }

        /// <summary>
        /// Writes every field that is set to output, when there is one, and returns the encoded
        /// size: repeated fields item by item, the set member of a oneof, and other fields when
        /// they differ from their default.
        /// </summary>
        private int walk(pb::CodedOutputStream output)
        {
            int size = 0;
            // Fields go out in ascending field number, which keeps the encoding of equal messages
            // identical for Equals and GetHashCode.
            foreach (var field in ((pb::IMessage)this).Descriptor.Fields.InFieldNumberOrder())
            {
                var value = field.Accessor.GetValue(this);
                if (field.IsRepeated)
                {
                    foreach (var item in (IList)value)
                    {
                        size += writeField(output, field, item);
                    }
                }
                else if (field.RealContainingOneof != null ? field.Accessor.HasValue(this) : !isDefault(value))
                {
                    size += writeField(output, field, value);
                }
            }
            return size;
        }

        /// <summary>
        /// Examples: null, "", false, 0 and an enum whose number is 0 all count as default. A
        /// message instance never does, even an empty one, so any non-null message field is
        /// written.
        /// </summary>
        private static bool isDefault(object value)
        {
            switch (value)
            {
                case null: return true;
                case pb::IMessage _: return false;
                case string text: return text.Length == 0;
                case bool flag: return !flag;
                default: return Convert.ToInt64(value) == 0;
            }
        }

        /// <summary>
        /// Only strings and messages are length-delimited; bool, int32, int64 and enum use varint.
        /// Any other type also maps to varint here, and writeField throws NotSupportedException for
        /// it.
        /// </summary>
        private static pb::WireFormat.WireType wireType(pbr::FieldDescriptor field)
        {
            switch (field.FieldType)
            {
                case pbr::FieldType.String:
                case pbr::FieldType.Message:
                    return pb::WireFormat.WireType.LengthDelimited;
                default:
                    return pb::WireFormat.WireType.Varint;
            }
        }

        /// <summary>
        /// Writes one tag and value when output is non-null, and returns their size either way.
        /// Example: "abc" in field 2 costs 1 tag byte, 1 length byte and 3 data bytes, for 5 in
        /// total; field numbers from 16 to 2047 take a 2-byte tag.
        /// </summary>
        private static int writeField(pb::CodedOutputStream output, pbr::FieldDescriptor field, object value)
        {
            output?.WriteTag(field.FieldNumber, wireType(field));
            int size = pb::CodedOutputStream.ComputeTagSize(field.FieldNumber);
            switch (field.FieldType)
            {
                case pbr::FieldType.String:
                    output?.WriteString((string)value);
                    return size + pb::CodedOutputStream.ComputeStringSize((string)value);
                case pbr::FieldType.Bool:
                    output?.WriteBool((bool)value);
                    return size + pb::CodedOutputStream.ComputeBoolSize((bool)value);
                case pbr::FieldType.Int32:
                    output?.WriteInt32((int)value);
                    return size + pb::CodedOutputStream.ComputeInt32Size((int)value);
                case pbr::FieldType.Int64:
                    output?.WriteInt64((long)value);
                    return size + pb::CodedOutputStream.ComputeInt64Size((long)value);
                case pbr::FieldType.Enum:
                    // Convert.ToInt32 gets the number of the boxed enum member.
                    output?.WriteEnum(Convert.ToInt32(value));
                    return size + pb::CodedOutputStream.ComputeEnumSize(Convert.ToInt32(value));
                case pbr::FieldType.Message:
                    // WriteMessage puts a length prefix before the nested fields, and
                    // ComputeMessageSize counts that prefix.
                    output?.WriteMessage((pb::IMessage)value);
                    return size + pb::CodedOutputStream.ComputeMessageSize((pb::IMessage)value);
                default:
                    throw new NotSupportedException("Field type " + field.FieldType + " of " + field.FullName);
            }
        }

        /// <summary>
        /// Merges by encoding message and decoding the bytes into this. Set scalars in message
        /// overwrite, repeated items are appended and nested messages merge. Default-valued scalars
        /// in message leave this unchanged, because they are not encoded.
        /// </summary>
        public void MergeFrom(T message)
        {
            pb::MessageExtensions.MergeFrom(this, pb::MessageExtensions.ToByteArray(message));
        }

        public T Clone()
        {
            // Encoding and parsing again gives a deep copy in a new T, sharing no nested messages
            // or lists with this one.
            return Parser.ParseFrom(pb::MessageExtensions.ToByteArray(this));
        }

        public bool Equals(T other)
        {
            // Compares encoded bytes: null is unequal, and fields at their default compare equal
            // to unset ones.
            return other != null && pb::MessageExtensions.ToByteArray(this).SequenceEqual(pb::MessageExtensions.ToByteArray(other));
        }

        public override bool Equals(object other)
        {
            return Equals(other as T);
        }

        public override int GetHashCode()
        {
            // Hashes the same encoding that Equals compares, so equal messages hash alike.
            return pb::MessageExtensions.ToByteString(this).GetHashCode();
        }

        public override string ToString()
        {
            // JSON form, for logs and debugging.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }
    }
}
