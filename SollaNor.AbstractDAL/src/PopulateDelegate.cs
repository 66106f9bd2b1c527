/*
 * Declares a callback signature that returns a T, given an IDataReader and a string-to-string
 * Fileds dictionary.
 */
using System.Data;
using System.Collections.Generic;

namespace SollaNor.AbstractDAL
{
    public delegate T PopulateDelegate<T>(IDataReader dr, Dictionary<string, string> Fileds);
}
