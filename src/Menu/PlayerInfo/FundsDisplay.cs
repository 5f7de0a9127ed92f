/*
 * Shows the player's cash and premium currency through two animated displays, set either from
 * given values or from PlayerData. Each refresh compares PlayerData with the totals remembered at
 * the previous refresh and plays the currency sound on any change, up or down.
 */
using UnityEngine;

namespace Menu.PlayerInfo
{
    /// <summary>
    /// Menu class for displaying cash and premium.
    /// </summary>
    public class FundsDisplay : NamespacedMonoBehaviour
    {
        /////////////////
        // Properties
        /////////////////

        public AnimatedDisplay cashDisplay;
        public AnimatedDisplay premiumDisplay;

        private int lastCash;
        private int lastPremium;
        private bool firstUpdate = true;

        /////////////////
        // Methods
        /////////////////

        public void Set(int cash, int premium)
        {
            // Bypasses the remembered totals and plays no sound, so a later refresh compares
            // against earlier refreshed values, not these.
            cashDisplay.SetAnimated(cash);
            premiumDisplay.SetAnimated(premium);
        }

        public void RefreshImmediate()
        {
            PlaySounds();
            cashDisplay.SetImmediate(PlayerData.Cash);
            premiumDisplay.SetImmediate(PlayerData.PremiumCurrency);
        }

        public void Refresh()
        {
            PlaySounds();
            cashDisplay.SetAnimated(PlayerData.Cash);
            premiumDisplay.SetAnimated(PlayerData.PremiumCurrency);
        }

        private void PlaySounds()
        {
            // The first call only records totals; afterwards, cash going from 100 to 150 or 150 to
            // 100 plays the sound.
            if (!firstUpdate)
            {
                int dc = PlayerData.Cash;
                int dp = PlayerData.PremiumCurrency;
                if (dc != lastCash || dp != lastPremium)
                    MenuAudio.instance.PlayCurrencyUp();
            }
            lastCash = PlayerData.Cash;
            lastPremium = PlayerData.PremiumCurrency;
            firstUpdate = false;
        }
    }
}
