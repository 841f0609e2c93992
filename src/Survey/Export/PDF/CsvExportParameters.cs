/*
 * Carries the directory path setting for a CSV export as a value type.
 */
using System;

namespace NetSpot.Survey.Export.PDF
{
    public struct CsvExportParameters
    {
        public String DirPath
        {
            get;
            set;
        }
    }

}
