// Stand-in for Codeplex.Data.DynamicJson (the DynamicJson library, not served by NuGet).
// Parses with Newtonsoft.Json and hands each value out as a dynamic whose conversions give the
// plain value: bool, number (also as text and as any numeric type), string; a missing key is null.
using System;
using System.Dynamic;
using System.Globalization;
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;

namespace Codeplex.Data
{
    public class DynamicJson : DynamicObject
    {
        private readonly JToken token;

        private DynamicJson(JToken token)
        {
            this.token = token;
        }

        public static dynamic Parse(string json)
        {
            return Wrap(JToken.Parse(json));
        }

        private static object Wrap(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null || t.Type == JTokenType.Undefined) return null;
            return new DynamicJson(t);
        }

        private object Plain()
        {
            JValue v = token as JValue;
            return v == null ? null : v.Value;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            object key = indexes[0];
            if (token is JArray && !(key is string))
            {
                result = Wrap(((JArray)token)[Convert.ToInt32(key)]);
            }
            else
            {
                JObject o = token as JObject;
                result = o == null ? null : Wrap(o[Convert.ToString(key, CultureInfo.InvariantCulture)]);
            }
            return true;
        }

        /// <summary>
        /// A missing key gives null here. DynamicJson returns false there, so the member access
        /// throws.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            JObject o = token as JObject;
            result = o == null ? null : Wrap(o[binder.Name]);
            return true;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            Type type = Nullable.GetUnderlyingType(binder.Type) ?? binder.Type;
            if (type == typeof(string))
            {
                result = ToString();
                return true;
            }
            object plain = Plain();
            if (type == typeof(object) || plain == null && !type.IsValueType)
            {
                result = plain;
                return true;
            }
            result = Convert.ChangeType(plain, type, CultureInfo.InvariantCulture);
            return true;
        }

        public override bool TryUnaryOperation(UnaryOperationBinder binder, out object result)
        {
            bool value = Convert.ToBoolean(Plain(), CultureInfo.InvariantCulture);
            switch (binder.Operation)
            {
                case ExpressionType.IsTrue: result = value; return true;
                case ExpressionType.IsFalse:
                case ExpressionType.Not: result = !value; return true;
            }
            return base.TryUnaryOperation(binder, out result);
        }

        public override bool TryBinaryOperation(BinaryOperationBinder binder, object arg, out object result)
        {
            if (binder.Operation == ExpressionType.Equal || binder.Operation == ExpressionType.NotEqual)
            {
                object other = arg is DynamicJson ? ((DynamicJson)arg).Plain() : arg;
                object mine = Plain();
                bool equal = other != null && mine != null
                    && Equals(Convert.ChangeType(mine, other.GetType(), CultureInfo.InvariantCulture), other);
                result = binder.Operation == ExpressionType.Equal ? equal : !equal;
                return true;
            }
            return base.TryBinaryOperation(binder, arg, out result);
        }

        public override string ToString()
        {
            object plain = Plain();
            if (plain is bool) return plain.ToString();
            if (plain is IFormattable) return ((IFormattable)plain).ToString(null, CultureInfo.InvariantCulture);
            if (plain != null) return plain.ToString();
            return token.ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
