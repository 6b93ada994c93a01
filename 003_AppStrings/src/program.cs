/*
 * Decodes the messages of a GRIB edition 1 file into Gribrecord arrays, each holding a list of
 * points with latitude, longitude and value. ReadRecords loads the whole file, and
 * FindRecordOffsets locates the messages by a start marker. For each message, ReadPDS, ReadGDS and
 * ReadBDS then parse the product, grid and data sections in turn, and each section's length moves
 * a shared cursor on to the next. ValidTime turns the product fields into a valid time, and
 * BuildRecord pairs each unpacked value with its grid coordinates. BinaryValueReader supplies the
 * big-endian, sign-magnitude, IBM float and bit-flag reads that every parser uses.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace App.Strings {
    public class GribDecoder {
        /// <summary>
        /// Grid description as read by ReadGDS: point counts per row and column, the first and last
        /// points and the increments in millidegrees (sign-magnitude, so south and west are
        /// negative), and scanning flags whose minus/plus and consec pairs are stored as
        /// complements of each other.
        /// </summary>
        public struct GDS_data {
            public int GDSlength;
            public byte verticalparams;
            public byte octetlocation;
            public byte datareptype;
            public int latpoints;
            public int longpoints;
            public int firstlat;
            public int firstlong;
            public bool directiongiven;
            public bool earthsphere, earthoblate, UVasEastWest, UVIsGridRelative;
            public int lastlat;
            public int lastlong;
            public int latdirection, longdirection;
            public bool iplus, iminus, jplus, jminus;
            public bool iconsec, jconsec;
        }

        /// <summary>
        /// Data section header plus the unpacked values; arraysize equals the grid's point count,
        /// and thedata holds one float per point, NaN where the bitmap excludes that point.
        /// </summary>
        struct BDS_data {
            public int BDSlength;
            public bool harmonic;
            public bool gridpoint;
            public bool complexpack;
            public bool simplepack;
            public bool originalinteger;
            public bool originalfloat;
            public bool octet14flag;
            public bool octet14normal;
            public int binaryscale;
            public float minrefval;
            public byte numberofbits;
            public int arraysize;
            public float[] thedata;
        }

        /// <summary>
        /// One decoded point: latitude and longitude in degrees, and zdata the unpacked value.
        /// </summary>
        public struct Datapoint {
            public float latitude, longitude, zdata;
        }

        public struct Datarray {
            public Datapoint[] datapoint;
        }

        public struct Grib_Inv {
            public int recstart;
            public int parameter;
            public int height;
            public int time;
        }

        protected bool isReadingRecords = false;

        /// <summary>
        /// Product definition fields read by ReadPDS; periodtime and period2time are P1 and P2
        /// counted in timeunit steps, and scalefactor is the signed decimal scale D used when
        /// unpacking.
        /// </summary>
        public struct PDS_data {
            public int PDSlength;
            public byte ParameterTable;
            public byte IdentCenter;
            public byte ProcessID;
            public byte GridID;
            public bool HasBitmap, HasGridDescription;
            public byte ParamUnits;
            public byte LevelLayer;
            public int heightlayer;
            public byte yearofcentury;
            public byte monthofyear;
            public byte dayofmonth;
            public byte hourofday;
            public byte minuteofhour;
            public byte timeunit;
            public string timeunitstring;
            public byte timerange;
            public int periodtime;
            public byte period2time;
            public int numberaverage;
            public byte numbermissing;
            public byte centuryinitial;
            public byte subcenter;
            public int scalefactor;
            public byte[] byteArrayField;
            public float floatField;
        }

        /// <summary>
        /// One decoded message: timestamp is the valid time in sortable "s" format, timespan the
        /// average or accumulation length in hours (0 otherwise), parameter the product's parameter
        /// byte, and thedata one entry per grid point in scan order.
        /// </summary>
        public struct Gribrecord {
            public string timestamp;
            public int timespan;
            public int parameter;
            public int height;
            public int GridWidth;
            public int GridHeight;
            public Datapoint[] thedata;
        }

        /// <summary>
        /// Acts as its own enumerator, so GetEnumerator hands back this same object with whatever
        /// position it holds; only one enumeration can run at a time, and Reset must be called
        /// before enumerating again.
        /// </summary>
        public class RecordCollection : IEnumerable, IEnumerator {
            //Members of Class
            public string Name;
            public string Description;
            public int[,] RowIndices;
            public int[,] ColumnIndices;
            public Gribrecord[] Records;
            int position = -1;

            public IEnumerator GetEnumerator() //IEnumerable interface members
            {
                return (IEnumerator)this;
            }

            /// <summary>
            /// Example: with three records the upper bound is 2, so position moves from -1 to 0 and
            /// then to 1, and the third call returns false. Throws if Records is null.
            /// </summary>
            public bool MoveNext() //Iteration members
            {
                if (this.position < this.Records.GetUpperBound(0) - 1) {
                    position = position + 1;
                    return true;
                }
                else
                    return false;
            }

            public void Reset() {
                this.position = -1;
            }

            /// <summary>
            /// Reading Current before the first MoveNext, or after Reset, indexes position -1 and
            /// throws.
            /// </summary>
            public object Current {
                get {
                    return this.Records[this.position];
                }
            }
        }

        /// <summary>
        /// Records one offset per accepted message, placed one byte before the four-byte start
        /// marker, so that later reads at offset+5 and offset+8 land on the length and edition
        /// fields. The first marker is always accepted. A later marker is accepted only when,
        /// within the 50 bytes before it, four consecutive bytes all equal the end marker's first
        /// byte; this filters out marker patterns that occur inside a message.
        /// </summary>
        private void FindRecordOffsets(byte[] data, out int[] offsets) {
            offsets = new int[0];
            byte[] startMarker = new System.Text.UTF8Encoding().GetBytes(StringTable.ReadSegment970());
            byte[] endMarker = new System.Text.UTF8Encoding().GetBytes(StringTable.ReadSegment772());
            Queue queue = new Queue();
            queue.GetEnumerator();
            int index;
            for (index = 0; index < data.GetUpperBound(0); index++) {
                if (data[index] == startMarker[0] && data[index + 1] == startMarker[1] && data[index + 2] == startMarker[2] && data[index + 3] == startMarker[3]) {
                    if (queue.Count == 0) {
                        queue.Enqueue(index - 1);
                    }
                    else {
                        //more than one grib index, need to check for previous grid
                        for (int back = 0; back < 50; back++)  {
                            if (data[index - back] == endMarker[0] && data[index - back - 1] == endMarker[0] && data[index - back - 2] == endMarker[0] && data[index - back - 3] == endMarker[0]) {
                                queue.Enqueue(index - 1);
                                break;
                            }
                        }
                    }
                }
            }
            // Offsets come out in file order; a file without any marker yields an empty array.
            offsets = new int[queue.Count];
            queue.CopyTo(offsets, 0);
        }

        /// <summary>
        /// The offset is the one stored by FindRecordOffsets, so the marker itself occupies
        /// offset+1 to offset+4.
        /// </summary>
        private int ParseIdentification(byte[] data, int offset) {
            BinaryValueReader reader = new BinaryValueReader();
            // Reads the 3-byte big-endian field that starts 5 bytes after the offset: the total
            // length of the message.
            return reader.ReadReversedInt32(data, offset + 5, 3);
        }

        /// <summary>
        /// Places each value on the grid using the first point plus a step per column and per row.
        /// </summary>
        private Gribrecord BuildRecord(ref BDS_data bds, ref GDS_data gds, ref PDS_data pds) {
            ArrayList arrayList = new ArrayList();
            ArrayList arrayList2 = new ArrayList();
            Gribrecord record = new Gribrecord();
            record.parameter = pds.ParamUnits;
            record.height = pds.heightlayer;
            record.timestamp = ValidTime(ref pds, out record.timespan).ToString("s", CultureInfo.InvariantCulture);
            record.GridWidth = gds.longpoints;
            record.GridHeight = gds.latpoints;
            // Increments in millidegrees, signed by the scanning mode; without them the step
            // comes from the first and last points.
            double di = gds.directiongiven ? (gds.iminus ? -gds.longdirection : gds.longdirection) : (gds.lastlong - gds.firstlong) / (double)Math.Max(gds.longpoints - 1, 1);
            double dj = gds.directiongiven ? (gds.jplus ? gds.latdirection : -gds.latdirection) : (gds.lastlat - gds.firstlat) / (double)Math.Max(gds.latpoints - 1, 1);
            record.thedata = new Datapoint[bds.arraysize];
            for (int k = 0; k < bds.arraysize; k++) {
                // When i varies fastest, the index is split by row width; otherwise it is split by
                // column height. Example: with longpoints 3 and latpoints 2, k 4 gives i 1, j 1
                // when iconsec is set, and i 2, j 0 when it is not.
                int i = gds.iconsec ? k % gds.longpoints : k / gds.latpoints;
                int j = gds.iconsec ? k / gds.longpoints : k % gds.latpoints;
                record.thedata[k].longitude = (float)((gds.firstlong + i * di) / 1000.0);
                record.thedata[k].latitude = (float)((gds.firstlat + j * dj) / 1000.0);
                record.thedata[k].zdata = bds.thedata[k];
            }
            return record;
        }

        // Full load: every message of the file, in file order.
        public Gribrecord[] v(string fileName) {
            return ReadRecords(fileName, false);
        }

        /// <summary>
        /// records must already exist; its Records array is replaced, and its enumeration position
        /// is left unchanged.
        /// </summary>
        public void v(ref RecordCollection records, string fileName) {
            records.Records = v(fileName);
        }

        // Quick pass: only the messages valid at the first message's time are decoded.
        public void w(ref RecordCollection records, string fileName) {
            // Kept records are those whose valid time equals that of the first message actually
            // decoded.
            records.Records = ReadRecords(fileName, true);
        }

        /// <summary>
        /// Walks the offsets in order. Each message's sections are found by adding each section's
        /// length to a running cursor, which starts at offset+9, where the product section follows
        /// the 8-byte indicator.
        /// </summary>
        private Gribrecord[] ReadRecords(string fileName, bool firstTimeOnly) {
            byte[] data = File.ReadAllBytes(fileName);
            int[] offsets;
            FindRecordOffsets(data, out offsets);
            ArrayList records = new ArrayList();
            BinaryValueReader reader = new BinaryValueReader();
            DateTime firstTime = DateTime.MinValue;
            int timespan;
            foreach (int offset in offsets) {
                // Only whole edition 1 messages with a latitude/longitude grid and simple
                // grid-point packing are decoded; the offset is one byte before the marker.
                if (data[offset + 8] != 1 || offset + 1 + ParseIdentification(data, offset) > data.Length)
                    continue;
                PDS_data pds = ReadPDS(data, offset + 9);
                int section = offset + 9 + pds.PDSlength;
                if (!pds.HasGridDescription)
                    continue;
                GDS_data gds = ReadGDS(data, section);
                section += gds.GDSlength;
                // bitmap stays -1 when there is no bitmap section, which ReadBDS treats as every
                // point present; otherwise it skips the bitmap section's 6-byte header and points
                // at the first bitmap byte.
                int bitmap = -1;
                if (pds.HasBitmap) {
                    bitmap = section + 6;
                    section += reader.ReadReversedInt32(data, section, 3);
                }
                // The time is computed before the grid and packing tests, but firstTime is set
                // only from a message that passes them.
                DateTime time = ValidTime(ref pds, out timespan);
                // Flag bits 1 and 2 of the data section's fourth byte mark spherical harmonics and
                // complex packing. In the quick pass, a message with a different time is skipped
                // and scanning continues, so later messages matching the first time are still
                // kept.
                if (gds.datareptype != 0 || reader.ReadBitFlag(data, section + 3, 1) || reader.ReadBitFlag(data, section + 3, 2) || (firstTimeOnly && records.Count > 0 && time != firstTime))
                    continue;
                firstTime = time;
                // The point count is the row width times the column height.
                BDS_data bds = ReadBDS(data, section, bitmap, gds.longpoints * gds.latpoints, pds.scalefactor);
                records.Add(BuildRecord(ref bds, ref gds, ref pds));
            }
            return (Gribrecord[])records.ToArray(typeof(Gribrecord));
        }

        /// <summary>
        /// p is the start of the product section; flag bit 1 is the most significant bit (see
        /// ReadBitFlag).
        /// </summary>
        private PDS_data ReadPDS(byte[] data, int p) {
            BinaryValueReader reader = new BinaryValueReader();
            PDS_data pds = new PDS_data();
            pds.PDSlength = reader.ReadReversedInt32(data, p, 3);
            pds.HasGridDescription = reader.ReadBitFlag(data, p + 7, 1);
            pds.HasBitmap = reader.ReadBitFlag(data, p + 7, 2);
            pds.ParamUnits = data[p + 8];
            pds.LevelLayer = data[p + 9];
            pds.heightlayer = reader.ReadReversedInt32(data, p + 10, 2);
            pds.yearofcentury = data[p + 12];
            pds.monthofyear = data[p + 13];
            pds.dayofmonth = data[p + 14];
            pds.hourofday = data[p + 15];
            pds.minuteofhour = data[p + 16];
            pds.timeunit = data[p + 17];
            pds.timerange = data[p + 20];
            // Time range 10 holds P1 in two octets.
            pds.periodtime = pds.timerange == 10 ? reader.ReadReversedInt32(data, p + 18, 2) : data[p + 18];
            pds.period2time = data[p + 19];
            // The century of the reference time, which ValidTime combines as (century - 1) * 100 +
            // year.
            pds.centuryinitial = data[p + 24];
            // Decimal scale D in sign-magnitude form: bytes 0x80 0x02 give -2, so values end up
            // multiplied by 100.
            pds.scalefactor = reader.ReadSignMagnitudeInt(data, p + 26, 2, 1);
            return pds;
        }

        /// <summary>
        /// g is the start of the grid section; the fixed offsets follow the latitude/longitude
        /// layout, and ReadRecords uses the result only when datareptype is 0.
        /// </summary>
        private GDS_data ReadGDS(byte[] data, int g) {
            BinaryValueReader reader = new BinaryValueReader();
            GDS_data gds = new GDS_data();
            gds.GDSlength = reader.ReadReversedInt32(data, g, 3);
            gds.datareptype = data[g + 5];
            gds.longpoints = reader.ReadReversedInt32(data, g + 6, 2);
            gds.latpoints = reader.ReadReversedInt32(data, g + 8, 2);
            gds.firstlat = reader.ReadSignMagnitudeInt(data, g + 10, 3, 1);
            gds.firstlong = reader.ReadSignMagnitudeInt(data, g + 13, 3, 1);
            // When this flag is clear, BuildRecord derives the increments from the first and last
            // points.
            gds.directiongiven = reader.ReadBitFlag(data, g + 16, 1);
            gds.lastlat = reader.ReadSignMagnitudeInt(data, g + 17, 3, 1);
            gds.lastlong = reader.ReadSignMagnitudeInt(data, g + 20, 3, 1);
            gds.longdirection = reader.ReadReversedInt32(data, g + 23, 2);
            gds.latdirection = reader.ReadReversedInt32(data, g + 25, 2);
            // Bit 1 set makes BuildRecord step longitude downwards, bit 2 set steps latitude
            // upwards, and bit 3 set makes column values consecutive.
            gds.iminus = reader.ReadBitFlag(data, g + 27, 1);
            gds.jplus = reader.ReadBitFlag(data, g + 27, 2);
            gds.jconsec = reader.ReadBitFlag(data, g + 27, 3);
            gds.iplus = !gds.iminus;
            gds.jminus = !gds.jplus;
            gds.iconsec = !gds.jconsec;
            return gds;
        }

        /// <summary>
        /// Unpacks values from a bit stream starting at b+11, each numberofbits wide and read most
        /// significant bit first; points the bitmap leaves out consume no bits.
        /// </summary>
        private BDS_data ReadBDS(byte[] data, int b, int bitmap, int points, int scalefactor) {
            BinaryValueReader reader = new BinaryValueReader();
            BDS_data bds = new BDS_data();
            bds.BDSlength = reader.ReadReversedInt32(data, b, 3);
            bds.binaryscale = reader.ReadSignMagnitudeInt(data, b + 4, 2, 1);
            bds.minrefval = reader.ReadIbmFloat(data, b + 6, 4);
            bds.numberofbits = data[b + 10];
            bds.arraysize = points;
            bds.thedata = new float[points];
            // The bit cursor counts across the whole file array, not from b.
            long bit = (b + 11) * 8L;
            for (int k = 0; k < points; k++) {
                // A point the bitmap leaves out has no packed value.
                if (bitmap >= 0 && !reader.ReadBitFlag(data, bitmap + k / 8, k % 8 + 1)) {
                    bds.thedata[k] = float.NaN;
                    continue;
                }
                long packed = 0;
                for (int n = 0; n < bds.numberofbits; n++, bit++)
                    packed = (packed << 1) | (long)((data[bit >> 3] >> (7 - (int)(bit & 7))) & 1);
                // Y = (R + X * 2^E) / 10^D
                bds.thedata[k] = (float)((bds.minrefval + packed * Math.Pow(2, bds.binaryscale)) / Math.Pow(10, scalefactor));
            }
            return bds;
        }

        // Valid time: the reference time plus P1, or plus P2 for the ranges 2-5 that end there;
        // an average (3) or accumulation (4) also gives its length in hours.
        private DateTime ValidTime(ref PDS_data pds, out int timespan) {
            // Example: century 21 and year 5 give 2005. A month or day byte of 0 makes the
            // DateTime constructor throw ArgumentOutOfRangeException, which nothing here catches.
            DateTime reference = new DateTime((pds.centuryinitial - 1) * 100 + pds.yearofcentury, pds.monthofyear, pds.dayofmonth, pds.hourofday, pds.minuteofhour, 0);
            DateTime start = AddTimeUnits(reference, pds.timeunit, pds.periodtime);
            timespan = 0;
            if (pds.timerange < 2 || pds.timerange > 5)
                return start;
            DateTime end = AddTimeUnits(reference, pds.timeunit, pds.period2time);
            if (pds.timerange == 3 || pds.timerange == 4)
                timespan = (int)(end - start).TotalHours;
            return end;
        }

        /// <summary>
        /// Codes 10, 11 and 12 step 3, 6 and 12 hours, 254 steps seconds, and any code not listed,
        /// including 1, counts as hours.
        /// </summary>
        private static DateTime AddTimeUnits(DateTime time, byte unit, int count) {
            switch (unit) {
                case 0: return time.AddMinutes(count);
                case 2: return time.AddDays(count);
                case 3: return time.AddMonths(count);
                case 4: return time.AddYears(count);
                case 5: return time.AddYears(10 * count);
                case 6: return time.AddYears(30 * count);
                case 7: return time.AddYears(100 * count);
                case 10: return time.AddHours(3 * count);
                case 11: return time.AddHours(6 * count);
                case 12: return time.AddHours(12 * count);
                case 254: return time.AddSeconds(count);
                default: return time.AddHours(count);
            }
        }

        public class BinaryValueReader {
            /// <summary>
            /// IBM single-precision hex float: the first byte's top bit is the sign and its low
            /// seven bits a base-16 exponent biased by 64, and the next three bytes are a 24-bit
            /// fraction. Example: 0x41 0x10 0x00 0x00 gives 2^-24 * 1048576 * 16^1 = 1.0.
            /// </summary>
            public float ReadIbmFloat(byte[] data, int offset, int length) {
                int exponent = ReadSignMagnitudeInt(data, offset, 1, 1);
                int sign = ((exponent >= 0) ? 0 : -1);
                exponent = Math.Abs(exponent);
                int mantissa = ReadReversedInt32(data, offset + 1, 3);
                return (float)(Math.Pow(-1.0, (double)sign) * Math.Pow((double)2, -24.0) * (double)mantissa * Math.Pow((double)16, (double)(exponent - 64)));
            }

            /// <summary>
            /// Copies up to four bytes in reverse into a little-endian buffer so that BinaryReader
            /// yields the big-endian value, with unused high bytes left zero. Example: 0x01 0x02
            /// 0x03 gives 66051.
            /// </summary>
            public int ReadReversedInt32(byte[] data, int offset, int length) //the return data will be unsigned
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++) {
                    buffer[i] = data[offset + length - 1 - i];
                }
                Stream stream = new MemoryStream(buffer);
                BinaryReader binaryReader = new BinaryReader(stream);
                return binaryReader.ReadInt32();
            }

            /// <summary>
            /// Like ReadReversedInt32, except that the top bit of the most significant byte is a
            /// sign rather than part of the magnitude. Example: 0x80 0x05 gives -5, and 0x00 0x05
            /// gives 5.
            /// </summary>
            public int ReadSignMagnitudeInt(byte[] data, int offset, int length, int signed) //the return data may be signed
            {
                byte[] buffer = new byte[4];
                bool negative = false;
                for (int i = 0; i < length; i++) {
                    buffer[i] = data[offset + length - 1 - i];
                }
                if (buffer[length - 1] >= 128) {
                    int signBit = 128;
                    int topByte = buffer[length - 1];
                    buffer[length - 1] = (byte)(topByte - signBit);
                    negative = true;
                }
                Stream stream = new MemoryStream(buffer);
                BinaryReader binaryReader = new BinaryReader(stream);
                if (!negative) {
                    return binaryReader.ReadInt32();
                }
                return binaryReader.ReadInt32() * -1;
            }

            /// <summary>
            /// Bits count from 1 at the most significant bit; BitArray indexes a byte from its
            /// lowest bit, so 8 - bit maps bit 1 to index 7. Example: byte 0x40 has bit 2 set.
            /// </summary>
            public bool ReadBitFlag(byte[] data, int offset, int bit) {
                byte[] buffer = new byte[1];
                buffer[0] = data[offset];
                return new BitArray(buffer).Get(8 - bit);
            }

            /// <summary>
            /// On each axis, finds the last coordinate not above the target (coordinates must
            /// ascend) and the fraction of the way to the next one. Example: xValues 0, 10, 20 with
            /// x 15 give index 1 and fraction 0.5. A target below every coordinate leaves index 0
            /// and fraction 0.
            /// </summary>
            public double InterpolateBilinear(int xCount, int yCount, float[] xValues, float[] yValues, float[,] grid, double x, double y, bool option) {
                double xFraction = 0.0;
                double yFraction = 0.0;
                int xIndex = 0;
                int yIndex = 0;
                for (int num = 0; num < xCount; num++) {
                    if ((double)xValues[num] <= x) {
                        int num2 = num;
                        xFraction = (x - (double)xValues[num2]) / (double)(xValues[num + 1] - xValues[num2]);
                        xIndex = num2;
                    }
                }
                for (int num = 0; num < yCount; num++) {
                    if ((double)yValues[num] <= y) {
                        int num2 = num;
                        yFraction = (y - (double)yValues[num2]) / (double)(yValues[num + 1] - yValues[num2]);
                        yIndex = num2;
                    }
                }
                double num3 = (double)grid[xIndex, yIndex];
                double num4 = (double)grid[xIndex + 1, yIndex];
                double num5 = (double)grid[xIndex, yIndex + 1];
                double num6 = (double)grid[xIndex + 1, yIndex + 1];
                // Blends along x at yIndex and at yIndex+1, then blends those two results along y.
                double num7 = num3 + xFraction * (num4 - num3);
                double num8 = num5 + xFraction * (num6 - num5);
                return num7 + yFraction * (num8 - num7);
            }
        }
    }
}
