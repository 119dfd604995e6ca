/*
 * Names the place a trip starts from, by its place name alone.
 */
namespace Com.Evletro.Common.Efa.Basic
{
    public class Location
    {
        public string PlaceName { get; set; }
    }
}
