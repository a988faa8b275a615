using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// Holds a shape's outline together with the average of its points, used as a reference point
    /// for hit testing.
    /// </summary>
    public class ReverseHitTest
    {
        Point[] _Hull;
        Primitive _Primitive;
        Point _Center;
        Point _ExclusivePoint;

        public ReverseHitTest( Point[] hull, Primitive p )
        {
            Primitive = p;
            Hull = hull;
        }

        /// <summary>
        /// The centre is the integer mean of the points, truncated. For example, (0,0), (3,0),
        /// (0,4) sum to (3,4), giving (1,1), whatever the centre was before. A null hull leaves the
        /// centre as it was.
        /// </summary>
        public Point[] Hull { get { return _Hull; } set { _Hull = value;
            if ( _Hull != null )
            {
                _Center = Point.Empty;
                foreach ( Point p in _Hull )
                {
                    _Center.X += p.X;
                    _Center.Y += p.Y;
                }

                _Center.X /= _Hull.Length;
                _Center.Y /= _Hull.Length;
            }
        } }
        public Primitive Primitive { get { return _Primitive; } set { _Primitive = value; } }
        public Point Center { get { return _Center; } set { _Center = value; } }
        public Point ExclusivePoint { get { return _ExclusivePoint; } set { _ExclusivePoint = value; } }
    }
}
