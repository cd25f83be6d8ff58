/*
 * Wraps the user, driver and queue printer property bags behind string-typed getters and setters.
 * A read picks a bag by PROPERTYBAGTYPE, calls the bag's typed getter and turns the result into a
 * string, returning null when the bag is absent or the call throws. GetValueByString dispatches
 * these reads on DATATYPE. Writes go to the user bag, where failures are ignored, or to the queue
 * bag, where success is reported.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Samples.Printing.PrinterExtension.Types;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class PropertyBagHelper
    {
        public PropertyBagHelper(IPrinterPropertyBag userProp, IPrinterPropertyBag driverProp, IPrinterPropertyBag queueProp)
        {
            UserPropertyBag = userProp;
            DriverPropertyBag = driverProp;
            QueuePropertyBag = queueProp;
        }

        public void SaveUserPropertyValue(string propertyName, string value)
        {
            try
            {
                // Any exception from the bag is swallowed, so a caller cannot tell whether the
                // value was stored.
                UserPropertyBag.SetString(propertyName, value);
            }
            catch { }
        }

        /*
        * Save the value into queue property bag. 
        * Return true when saving succeed and vice verse 
        */
        public bool SaveQueuePropertyValue(string propertyName, string value)
        {
            try
            {
                QueuePropertyBag.SetString(propertyName, value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Get Queue value, an empty marker value is returned as an empty string
        /// </summary>
        public string GetQueuePropertyValueByString(string property, DATATYPE datatype)
        {
            string strValue = GetValueByString(PROPERTYBAGTYPE.QUEUE, property, datatype);
            // Only an exact match of the marker is mapped; null and all other values pass through
            // unchanged.
            if ( strValue != null &&  strValue.CompareTo("`0") == 0)
            {
                return string.Empty;
            }
            return strValue;
        }

        public string GetUserPropertyValueByString(string property, DATATYPE datatype)
        {
            return GetValueByString(PROPERTYBAGTYPE.USER, property, datatype);
        }

        /// <summary>
        /// ByteArray, and any other type without a branch, yields null, the same as a missing
        /// property.
        /// </summary>
        public string GetValueByString(PROPERTYBAGTYPE type, string property, DATATYPE datatype)
        {
            if (datatype == DATATYPE.String) return GetString(type, property);
            if (datatype == DATATYPE.Bool) return GetBool(type, property);
            if (datatype == DATATYPE.Int32) return GetInt(type, property);
            return null;
        }

        public string GetString(PROPERTYBAGTYPE type, string property)
        {
            IPrinterPropertyBag bag = getPropertyBag(type);
            if (bag != null)
            {
                try
                {
                    // Any exception, such as one for a missing property, is turned into null, so
                    // callers can test for null instead of catching.
                    return bag.GetString(property);
                }
                catch (Exception) { return null; };
            }
            return null;
        }

        public string GetBool(PROPERTYBAGTYPE type, string property)
        {
            IPrinterPropertyBag bag = getPropertyBag(type);
            if (bag != null)
            {
                try
                {
                    bool value = bag.GetBool(property);
                    // Booleans come back as the lowercase strings true or false, which is what
                    // callers compare against.
                    return value ? "true" : "false";
                }
                catch (Exception) { return null; }
            }
            return null;
        }

        public string GetInt(PROPERTYBAGTYPE type, string property)
        {
            IPrinterPropertyBag bag = getPropertyBag(type);
            if (bag != null)
            {
                try
                {
                    // The integer is returned in text form; for example, a stored 3 comes back as
                    // the string 3.
                    return bag.GetInt(property).ToString();
                }
                catch (Exception) { return null; }
            }
            return null;
        }

        /// <summary>
        /// Returns null for a value outside the three enum members, which every getter treats the
        /// same as a missing bag.
        /// </summary>
        private IPrinterPropertyBag getPropertyBag(PROPERTYBAGTYPE type)
        {
            if (type == PROPERTYBAGTYPE.USER) return UserPropertyBag;
            if (type == PROPERTYBAGTYPE.DRIVER) return DriverPropertyBag;
            if (type == PROPERTYBAGTYPE.QUEUE) return QueuePropertyBag;
            return null;
        }

        private IPrinterPropertyBag UserPropertyBag { get; set; }
        private IPrinterPropertyBag DriverPropertyBag { get; set; }
        private IPrinterPropertyBag QueuePropertyBag { get; set; }

        public enum DATATYPE
        {
            String,
            Bool,
            Int32,
            ByteArray
        }

        public enum PROPERTYBAGTYPE
        {
            QUEUE,
            DRIVER,
            USER
        }
    }
}
