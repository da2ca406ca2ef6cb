/*
 * Builds plain Exception objects with fixed or passed-in messages; the methods only return them,
 * so callers must throw them.
 */
using System;

namespace DrameTec.EasyMenu_Pro
{
    public static class EasyMenuExceptions
    {
        public static Exception MenuContainerNotFoundError(string cId)
        {
            return new Exception("Please make sure that a placeholder with ID \"" + cId + "\" exists in page");
        }

        public static Exception DatabaseError(string errMessage)
        {
            return new Exception(errMessage);
        }
    }
}
