/*
 * Static writers that emit config values into a RawFile in the layout RawFileReaderUtils reads
 * back. Lists are an int count followed by their items, vectors are consecutive components,
 * rotations are Euler angles and bools are single bytes. Every composite writer reduces to the
 * int, float, string and bool overloads.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ConfigData
{
    public static class RawFileWritter
    {
        /// <summary>
        /// A null list and an empty list both write a count of 0, which the reader turns into null,
        /// so an empty list comes back as null.
        /// </summary>
        public static void WriteList(RawFile file, List<int> input)
        {
            if( input == null || input.Count == 0 )
            {
                Write( file, 0 );
                return;
            }
            Write( file, input.Count );
            for( int i = 0 ; i < input.Count ; ++i )
            {
                Write( file, input[ i ] );
            }
        }

        public static void WriteList(RawFile file, List<bool> input)
        {
            if( input == null || input.Count == 0 )
            {
                Write( file, 0 );
                return;
            }
            Write( file, input.Count );
            for( int i = 0 ; i < input.Count ; ++i )
            {
                Write( file, input[ i ] );
            }
        }


        public static void WriteList(RawFile file, List<float> input)
        {
            if( input == null || input.Count == 0 )
            {
                Write( file, 0 );
                return;
            }
            Write( file, input.Count );
            for( int i = 0 ; i < input.Count ; ++i )
            {
                Write( file, input[ i ] );
            }
        }

        public static void WriteList(RawFile file, List<string> input)
        {
            if( input == null || input.Count == 0 )
            {
                Write( file, 0 );
                return;
            }
            Write( file, input.Count );
            for( int i = 0 ; i < input.Count ; ++i )
            {
                Write( file, input[ i ] );
            }
        }

        /// <summary>
        /// Components go out as x, y, z, and the reader assigns them back in the same stream order.
        /// </summary>
        public static void Write(RawFile file, Vector3 input)
        {
            Write( file, input.x );
            Write( file, input.y );
            Write( file, input.z );
        }
        /// <summary>
        /// Stores the rotation as eulerAngles in degrees rather than as four quaternion values, so
        /// the reader takes exactly three floats and calls Quaternion.Euler.
        /// </summary>
        public static void Write(RawFile file, Quaternion input)
        {
            Vector3 angle = input.eulerAngles;
            Write( file, angle.x );
            Write( file, angle.y );
            Write( file, angle.z );
        }

        /// <summary>
        /// The order is position, rotation, scale, all local values, and
        /// RawFileReaderUtils.ReadTransform consumes them in this order.
        /// </summary>
        public static void Write( RawFile file, Transform trans )
        {
            Write( file, trans.localPosition );
            Write( file, trans.localRotation );
            Write( file, trans.localScale );
        }

        public static void Write( RawFile file, Vector2 input )
        {
            Write( file, input.x );
            Write( file, input.y );
        }
        public static void Write( RawFile file, Vector4 input )
        {
            Write( file, input.x );
            Write( file, input.y );
            Write( file, input.z );
            Write( file, input.w );
        }
        public static void Write(RawFile file, int input)
        {
            file.WriteInt( input );
        }
        public static void Write(RawFile file, string input)
        {
            file.WriteString( input );
        }
        public static void Write(RawFile file, float input)
        {
            file.WriteFloat( input );
        }
        /// <summary>
        /// The reader treats any non-zero byte as true, so only 1 and 0 are ever produced here.
        /// </summary>
        public static void Write(RawFile file, bool input)
        {
            if (input)
                file.WriteByte(1);
            else 
                file.WriteByte(0);
        }
    }
}
