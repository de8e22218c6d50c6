/*
 * Square boolean tile of N×N cells used by ConvChainMaker. It can be filled from a function or cut
 * from a larger field with wrap-around, and it can be rotated, reflected and encoded as an
 * integer.
 */
using System;

class Pattern {
    public bool[,] data;

    public Pattern(int size, Func<int, int, bool> f)
    {
        data = new bool[size, size];

        Set(f);
    }

    public Pattern(bool[,] field, int x, int y, int size)
    {
        data = new bool[size, size];

        // Adding the field size before the modulo wraps negative offsets down to one full width: x
        // + i = -1 in an 8-wide field reads column 7.
        Set((i, j) => field[(x + i + field.GetLength(0)) % field.GetLength(0), (y + j + field.GetLength(1)) % field.GetLength(1)]);
    }

    int Size()
    {
        return data.GetLength(0);
    }

    void Set(Func<int, int, bool> f)
    {
        for (int x = 0; x < Size(); x++)
        {
            for (int y = 0; y < Size(); y++)
            {
                data[y, x] = f(y, x);
            }
        }
    }

    public Pattern Rotated()
    {
        return new Pattern(Size(), (x, y) => data[Size() - 1 - y, x]);
    }

    public Pattern Reflected()
    {
        return new Pattern(Size(), (x, y) => data[Size() - 1 - x, y]);
    }

    public int Index()
    {
        int result = 0;

        for (int y = 0; y < Size(); y++)
        {
            for (int x = 0; x < Size(); x++)
            {
                // Cell (x, y) sets bit y*N + x; in a 3×3 tile, cell (1, 2) is bit 7, value 128, so
                // every tile maps to a distinct index below 2^(N*N).
                result += data[x, y] ? (1 << (y * Size() + x)) : 0;
            }
        }

        return result;
    }
}
