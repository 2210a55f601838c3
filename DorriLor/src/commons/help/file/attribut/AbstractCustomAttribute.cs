/*
 * Base for attributes that keep one value, given once by a derived attribute's constructor.
 */
using System;

namespace DorriLor.commons.help.file.attribut
{
    public abstract class AbstractCustomAttribute : Attribute
    {
        public object Value { private set; get; }

        protected AbstractCustomAttribute(object value)
        {
            Value = value;
        }
    }
}
