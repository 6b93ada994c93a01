/*
 * Orders FileInfo objects by creation time, earliest first.
 */
using System;
using System.Collections;
using System.IO;

namespace App.Strings
{
    // Comparator för fileInfo
    internal class FileDateComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // An argument that is not a FileInfo throws InvalidCastException here; a null argument
            // throws when its CreationTime is read.
            FileInfo f1 = (FileInfo)x;
            FileInfo f2 = (FileInfo)y;
            return (DateTime.Compare(f1.CreationTime, f2.CreationTime));
        }
    }
}
