/*
 * Holds an untyped result object alongside a string, both exposed through plain get/set properties
 * with no validation.
 */
using System;
using System.Security.Cryptography;

namespace DfrLibrary
{
    public class ResultFileInfo
    {
        public ResultFileInfo()
        {
            // A new instance starts with a null result and an empty, non-null hash string.
            this.result = null;
            this.stringforhash = "";
        }
        private Object m_result;

        public Object result
        {
            get
            {
                return m_result;
            }
            set
            {
                m_result = value;
            }
        }
        private string m_stringforhash;

        public string stringforhash
        {
            get
            {
                return m_stringforhash;
            }
            set
            {
                m_stringforhash = value;
            }
        }
    }
}
