/*
 * Builds a race's entry rules from its RaceData: an allowed-tier list parsed from a
 * semicolon-separated string, plus a required car, a required manufacturer or a maximum rating,
 * depending on the RaceData subtype. A race with no tier string allows every tier.
 */
using System;
using UnityEngine;

[Serializable]
public class RaceRequirementGroup
{
    public RaceData raceData;
    public bool tierRequired;
    public int[] allowedTiers;
    public string carRequired;
    public string manuRequired;
    /// <summary>
    /// Stays null unless raceData is a ModifiedRaceData.
    /// </summary>
    public int? ratingRequired;

    public RaceRequirementGroup(RaceData raceData, CarParams carParams, CarData carData)
    {
        this.raceData = raceData;

        if (!String.IsNullOrEmpty(raceData.allowedTiers))
        {
            allowedTiers = Helper.ParseStringToIntArray(raceData.allowedTiers, ';');
            tierRequired = true;
        }

        if (raceData is LimitedRaceData)
        {
            var data = raceData as LimitedRaceData;
            carRequired = data.requiredCarId;
        }

        if (raceData is BrandRaceData)
        {
            var data = raceData as BrandRaceData;
            manuRequired = data.requiredManufacturerId;
        }

        if (raceData is ModifiedRaceData)
        {
            var data = raceData as ModifiedRaceData;
            ratingRequired = data.maxRating;
        }
    }

    public int GetHighestAllowedTier()
    {
        // With no tier list, 5 is returned as the ceiling.
        if (!tierRequired) return 5;
        // Treats the last parsed entry as highest, so "1;3;4" gives 4; this depends on the string
        // listing tiers in ascending order.
        return allowedTiers[allowedTiers.Length - 1];
    }

    public bool IsTierAllowed(int tier)
    {
        if (!tierRequired) return true;
        bool isAllowed = false;
        for (var t = 0; t < allowedTiers.Length; t++)
        {
            if (allowedTiers[t] == tier)
            {
                isAllowed = true;
                break;
            }
        }
        return isAllowed;
    }
}
