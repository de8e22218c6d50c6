/*
 * Item slot values, with DEFAULT first and therefore equal to zero.
 */
namespace Mechanicus.Data.Customizations
{
    public enum SLOT_ITEM { DEFAULT, A, B, C, D, E, F, G }
}
