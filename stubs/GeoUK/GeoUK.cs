// Stand-in for the GeoUK coordinate library (not served on NuGet here). It converts latitude/longitude to
// cartesian coordinates on an ellipsoid, applies the seven-parameter Helmert transform from ETRS89 to OSGB36
// and projects onto the British National Grid, using the formulae of Ordnance Survey's guide to coordinate
// systems in Great Britain.
using System;
using GeoUK.Coordinates;
using GeoUK.Ellipsoids;
using GeoUK.Projections;

namespace GeoUK.Coordinates
{
    public class LatitudeLongitude
    {
        public LatitudeLongitude(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class EastingNorthing
    {
        public EastingNorthing(double easting, double northing)
        {
            Easting = easting;
            Northing = northing;
        }

        public double Easting { get; }
        public double Northing { get; }
    }

    public class Cartesian
    {
        public Cartesian(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}

namespace GeoUK.Ellipsoids
{
    public abstract class Ellipsoid
    {
        protected Ellipsoid(double semiMajorAxis, double semiMinorAxis)
        {
            SemiMajorAxis = semiMajorAxis;
            SemiMinorAxis = semiMinorAxis;
        }

        public double SemiMajorAxis { get; }
        public double SemiMinorAxis { get; }

        public double EccentricitySquared
        {
            get { return 1 - SemiMinorAxis * SemiMinorAxis / (SemiMajorAxis * SemiMajorAxis); }
        }
    }

    public class Wgs84 : Ellipsoid
    {
        public Wgs84() : base(6378137.000, 6356752.314245)
        {
        }
    }

    public class Airy1830 : Ellipsoid
    {
        public Airy1830() : base(6377563.396, 6356256.909)
        {
        }
    }
}

namespace GeoUK.Projections
{
    public abstract class Projection
    {
        protected Projection(double scaleFactor, double trueOriginLatitude, double trueOriginLongitude,
            double trueOriginEasting, double trueOriginNorthing)
        {
            ScaleFactor = scaleFactor;
            TrueOriginLatitude = trueOriginLatitude;
            TrueOriginLongitude = trueOriginLongitude;
            TrueOriginEasting = trueOriginEasting;
            TrueOriginNorthing = trueOriginNorthing;
        }

        public double ScaleFactor { get; }
        public double TrueOriginLatitude { get; }
        public double TrueOriginLongitude { get; }
        public double TrueOriginEasting { get; }
        public double TrueOriginNorthing { get; }
    }

    public class BritishNationalGrid : Projection
    {
        public BritishNationalGrid() : base(0.9996012717, 49, -2, 400000, -100000)
        {
        }
    }
}

namespace GeoUK
{
    public static class Convert
    {
        const double Radians = Math.PI / 180;

        public static Cartesian ToCartesian(Ellipsoid ellipsoid, LatitudeLongitude latitudeLongitude)
        {
            double phi = latitudeLongitude.Latitude * Radians;
            double lambda = latitudeLongitude.Longitude * Radians;
            double e2 = ellipsoid.EccentricitySquared;
            double nu = ellipsoid.SemiMajorAxis / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
            return new Cartesian(nu * Math.Cos(phi) * Math.Cos(lambda), nu * Math.Cos(phi) * Math.Sin(lambda),
                (1 - e2) * nu * Math.Sin(phi));
        }

        /// <summary>
        /// Private in this stub and used only by ToEastingNorthing; GeoUK exposes this Cartesian to
        /// latitude/longitude conversion publicly.
        /// </summary>
        static LatitudeLongitude ToLatitudeLongitude(Ellipsoid ellipsoid, Cartesian cartesian)
        {
            double e2 = ellipsoid.EccentricitySquared;
            double p = Math.Sqrt(cartesian.X * cartesian.X + cartesian.Y * cartesian.Y);
            double phi = Math.Atan(cartesian.Z / (p * (1 - e2)));
            for (int i = 0; i < 10; i++)
            {
                double nu = ellipsoid.SemiMajorAxis / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
                phi = Math.Atan((cartesian.Z + e2 * nu * Math.Sin(phi)) / p);
            }
            return new LatitudeLongitude(phi / Radians, Math.Atan2(cartesian.Y, cartesian.X) / Radians);
        }

        public static EastingNorthing ToEastingNorthing(Ellipsoid ellipsoid, Projection projection, Cartesian cartesian)
        {
            LatitudeLongitude latitudeLongitude = ToLatitudeLongitude(ellipsoid, cartesian);
            double a = ellipsoid.SemiMajorAxis;
            double b = ellipsoid.SemiMinorAxis;
            double e2 = ellipsoid.EccentricitySquared;
            double f0 = projection.ScaleFactor;
            double phi = latitudeLongitude.Latitude * Radians;
            double phi0 = projection.TrueOriginLatitude * Radians;
            double dl = (latitudeLongitude.Longitude - projection.TrueOriginLongitude) * Radians;
            double n = (a - b) / (a + b);
            double sin = Math.Sin(phi);
            double cos = Math.Cos(phi);
            double tan2 = Math.Tan(phi) * Math.Tan(phi);
            double nu = a * f0 / Math.Sqrt(1 - e2 * sin * sin);
            double rho = a * f0 * (1 - e2) / Math.Pow(1 - e2 * sin * sin, 1.5);
            double eta2 = nu / rho - 1;
            double dp = phi - phi0;
            double sp = phi + phi0;
            double m = b * f0 * ((1 + n + 1.25 * n * n + 1.25 * n * n * n) * dp
                - (3 * n + 3 * n * n + 21.0 / 8 * n * n * n) * Math.Sin(dp) * Math.Cos(sp)
                + (15.0 / 8 * n * n + 15.0 / 8 * n * n * n) * Math.Sin(2 * dp) * Math.Cos(2 * sp)
                - 35.0 / 24 * n * n * n * Math.Sin(3 * dp) * Math.Cos(3 * sp));
            double i = m + projection.TrueOriginNorthing;
            double ii = nu / 2 * sin * cos;
            double iii = nu / 24 * sin * Math.Pow(cos, 3) * (5 - tan2 + 9 * eta2);
            double iiia = nu / 720 * sin * Math.Pow(cos, 5) * (61 - 58 * tan2 + tan2 * tan2);
            double iv = nu * cos;
            double v = nu / 6 * Math.Pow(cos, 3) * (nu / rho - tan2);
            double vi = nu / 120 * Math.Pow(cos, 5) * (5 - 18 * tan2 + tan2 * tan2 + 14 * eta2 - 58 * tan2 * eta2);
            return new EastingNorthing(
                projection.TrueOriginEasting + iv * dl + v * Math.Pow(dl, 3) + vi * Math.Pow(dl, 5),
                i + ii * dl * dl + iii * Math.Pow(dl, 4) + iiia * Math.Pow(dl, 6));
        }
    }

    public static class Transform
    {
        const double Seconds = Math.PI / (180 * 3600);

        // The published ETRS89 -> OSGB36 parameters.
        public static Cartesian Etrs89ToOsgb36(Cartesian c)
        {
            return Helmert(c, -446.448, 125.157, -542.060, 20.4894e-6, -0.1502 * Seconds, -0.2470 * Seconds,
                -0.8421 * Seconds);
        }

        static Cartesian Helmert(Cartesian c, double tx, double ty, double tz, double s, double rx, double ry,
            double rz)
        {
            return new Cartesian(
                tx + (1 + s) * c.X - rz * c.Y + ry * c.Z,
                ty + rz * c.X + (1 + s) * c.Y - rx * c.Z,
                tz - ry * c.X + rx * c.Y + (1 + s) * c.Z);
        }
    }
}
