/*
 * Turns a received PushRecv message into a notification value holding kind, type, status, a
 * registration time string and ten string lists. Parse builds a fresh result and does not read or
 * change the instance it is called on, so any value, including default, can serve as the receiver.
 * Every list in the result is non-null, so callers can enumerate them without checks. HasValue is
 * the only member that changes the instance: it replaces null public string fields with empty
 * strings before answering.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Penguin.Core.Websocket;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Penguin.Data
{
    public struct EventNotification
    {
        public string kind;

        public string type;

        public string status;

        public List<string> target;

        public List<string> targetSub;

        public List<string> targetSub2;

        public List<string> targetSub3;

        public List<string> targetSub4;

        public List<string> targetSub5;

        public List<string> targetSub6;

        public List<string> targetSub7;

        public List<string> targetSub8;

        public List<string> targetSub9;

        public string registrationDateTime;

        /// <summary>
        /// Each list field of the result is a new List copied from the matching PushRecv member, so
        /// the result holds its own lists rather than references to the message's collections. The
        /// four scalar strings are taken over as they are, so they can still be null.
        /// </summary>
        public EventNotification Parse(PushRecv data)
        {
            EventNotification result = default(EventNotification);
            result.target = new List<string>();
            result.targetSub = new List<string>();
            result.targetSub2 = new List<string>();
            result.targetSub3 = new List<string>();
            result.targetSub4 = new List<string>();
            result.targetSub5 = new List<string>();
            result.targetSub6 = new List<string>();
            result.targetSub7 = new List<string>();
            result.targetSub8 = new List<string>();
            result.targetSub9 = new List<string>();
            // A null source member falls into the else branch and gives an empty list, so after
            // Parse target through targetSub9 are never null; for example, a message with only
            // target set yields one filled list and nine empty ones.
            bool flag = data.target != null;
            if (flag)
            {
                result.target = new List<string>(data.target);
            }
            else
            {
                result.target = new List<string>();
            }
            bool flag2 = data.targetSub != null;
            if (flag2)
            {
                result.targetSub = new List<string>(data.targetSub);
            }
            else
            {
                result.targetSub = new List<string>();
            }
            bool flag3 = data.targetSub2 != null;
            if (flag3)
            {
                result.targetSub2 = new List<string>(data.targetSub2);
            }
            else
            {
                result.targetSub2 = new List<string>();
            }
            bool flag4 = data.targetSub3 != null;
            if (flag4)
            {
                result.targetSub3 = new List<string>(data.targetSub3);
            }
            else
            {
                result.targetSub3 = new List<string>();
            }
            bool flag5 = data.targetSub4 != null;
            if (flag5)
            {
                result.targetSub4 = new List<string>(data.targetSub4);
            }
            else
            {
                result.targetSub4 = new List<string>();
            }
            bool flag6 = data.targetSub5 != null;
            if (flag6)
            {
                result.targetSub5 = new List<string>(data.targetSub5);
            }
            else
            {
                result.targetSub5 = new List<string>();
            }
            bool flag7 = data.targetSub6 != null;
            if (flag7)
            {
                result.targetSub6 = new List<string>(data.targetSub6);
            }
            else
            {
                result.targetSub6 = new List<string>();
            }
            bool flag8 = data.targetSub7 != null;
            if (flag8)
            {
                result.targetSub7 = new List<string>(data.targetSub7);
            }
            else
            {
                result.targetSub7 = new List<string>();
            }
            bool flag9 = data.targetSub8 != null;
            if (flag9)
            {
                result.targetSub8 = new List<string>(data.targetSub8);
            }
            else
            {
                result.targetSub8 = new List<string>();
            }
            bool flag10 = data.targetSub9 != null;
            if (flag10)
            {
                result.targetSub9 = new List<string>(data.targetSub9);
            }
            else
            {
                result.targetSub9 = new List<string>();
            }
            // These four strings are copied without a null check, so null in the message stays
            // null here until HasValue is read.
            result.kind = data.kind;
            result.registrationDateTime = data.registrationDateTime;
            result.status = data.status;
            result.type = data.type;
            return result;
        }

        /// <summary>
        /// Reading this property mutates the value it is read on and always returns true, so it
        /// acts as a normalizer rather than a test.
        /// </summary>
        public bool HasValue
        {
            get
            {
                FieldInfo[] fields = base.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
                for (int i = 0; i < fields.Length; i++)
                {
                    // Only fields whose type name is String qualify, so the ten List fields are
                    // never touched; kind null and status "x" become kind "" and status "x".
                    bool flag = fields[i].GetValue(this) == null && fields[i].FieldType.Name == "String";
                    if (flag)
                    {
                        // FieldInfo.SetValue on a struct only changes a boxed copy, so the value
                        // is boxed, updated, then unboxed back into this; setting the field on
                        // this directly would leave the instance unchanged.
                        object obj = this;
                        fields[i].SetValue(obj, "");
                        this = (EventNotification)obj;
                    }
                }
                return true;
            }
        }
    }
}
