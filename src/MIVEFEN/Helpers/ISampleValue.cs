/*
 * Declares four interfaces, each with one parameterless SampleValue method returning a bool, int,
 * float or string respectively.
 */
using UnityEngine;

namespace MIVEFEN.Helpers
{
    public interface ISampleValueBool
    {
        bool SampleValue();
    }

    public interface ISampleValueInt
    {
        int SampleValue();
    }

    public interface ISampleValueFloat
    {
        float SampleValue();
    }

    public interface ISampleValueString
    {
        string SampleValue();
    }
}
