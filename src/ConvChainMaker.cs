/*
 * Generates a size×size boolean image resembling a sample by Markov-chain sampling. ConvChain
 * counts every N×N pattern of the wrapped sample in all eight rotations and reflections, and it
 * gives patterns never seen a small floor weight of 0.1. It then starts from random noise and
 * flips random cells one at a time. Each flip is kept or undone by comparing the product of
 * pattern weights around the cell before and after. Pattern supplies extraction, symmetry and the
 * integer index.
 */
using System;

class ConvChainMaker {
    double temperature;
    int N;
    bool[,] field;
    double[] weights;
    Random random;

    public bool[,] ConvChain(bool[,] sample, int N, double temperature, int size, int iterations)
    {
        this.N = N;
        this.temperature = temperature;
        this.field = new bool[size, size];
        // Holds one weight per possible N×N pattern: N = 3 gives 2^9 = 512 entries.
        this.weights = new double[1 << (N * N)];
        this.random = new Random();

        for (int y = 0; y < sample.GetLength(1); y++)
        {
            for (int x = 0; x < sample.GetLength(0); x++)
            {
                Pattern[] ps = new Pattern[8];

                ps[0] = new Pattern(sample, x, y, N);
                ps[1] = ps[0].Rotated();
                ps[2] = ps[1].Rotated();
                ps[3] = ps[2].Rotated();
                ps[4] = ps[0].Reflected();
                ps[5] = ps[1].Reflected();
                ps[6] = ps[2].Reflected();
                ps[7] = ps[3].Reflected();

                for (int k = 0; k < 8; k++)
                {
                    weights[ps[k].Index()]++;
                }
            }
        }

        for (int k = 0; k < weights.Length; k++)
        {
            if (weights[k] <= 0)
            {
                weights[k] = 0.1;
            }
        }

        for (int i = 0; i < size; i++)
        {
            for (int j = 0; j < size; j++)
            {
                field[j, i] = random.Next(2) == 1;
            }
        }

        // iterations counts sweeps, and each sweep makes size*size flip attempts at random cells.
        for (int l = 0; l < iterations * size * size; l++)
        {
            Metropolis(random.Next(size), random.Next(size));
        }

        return field;
    }

    double EnergyExp(int i, int j)
    {
        double energy = 1.0;

        // Multiplies the weights of the (2N-1)^2 windows whose corner lies within N-1 cells of (i,
        // j) on each axis; Pattern wraps coordinates, so negative values are valid.
        for (int y = j - N + 1; y <= j + N - 1; y++)
        {
            for (int x = i - N + 1; x <= i + N - 1; x++)
            {
                energy *= weights[new Pattern(field, x, y, N).Index()];
            }
        }

        return energy;
    }

    void Metropolis(int i, int j)
    {
        // Calculate current energy
        double currentEnergyExp = EnergyExp(i, j);
        field[i, j] = !field[i, j];

        // Calculate new energy
        double newEnergyExp = EnergyExp(i, j);

        // Hasting's Ratio like
        if (Math.Pow(newEnergyExp / currentEnergyExp, 1 / this.temperature) < random.NextDouble())
        {
            field[i, j] = !field[i, j];
        }
    }
}
