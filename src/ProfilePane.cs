/*
 * Profile screen that fills text fields with the player's name, car count, overall and per-tier
 * best times and lifetime totals, and rebuilds a vertical list of owned cars on each Refresh. Init
 * records the car slot's starting position, which ClearCarList restores before CreateCarList steps
 * it down one row per car, so Init must have run before the first Refresh. Refresh runs on every
 * show, and the edited name is written back to PlayerData when the pane hides.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ProfilePane : Pane
{
	/// <summary>
	/// Shown in place of any time the pair has no recorded value.
	/// </summary>
	private const string NoTimeString = "--.--";
	private const string CarItemOdd = "Prefabs/ProfileCarItemOdd";
	private const string CarItemEven = "Prefabs/ProfileCarItemEven";
	public OnScreenKeyboardField playerNameField;
	public SpritableTextMeshPro carsOwnedDisplay;
	public SpritableTextMeshPro quarterTimeDisplay;
	public SpritableTextMeshPro halfTimeDisplay;
	public SpritableTextMeshPro totalDistanceDisplay;
	public SpritableTextMeshPro totalCashDisplay;
	public SpritableTextMeshPro totalPremiumDisplay;
	public Transform carList;
	public Transform carSlot;

	/// <summary>
	/// Vertical distance in local units between consecutive car rows.
	/// </summary>
	public float carItemHeight = 20f;

	private List<ProfileCarItem> carItems = new List<ProfileCarItem>();

	public List<ProfileTierItem> tierItems = new List<ProfileTierItem>();

	private Vector3 initialCarSlotPosition;

	public override void Init()
	{
		base.Init();
		initialCarSlotPosition = this.carSlot.localPosition;
	}

	protected override void WillShow()
	{
		base.WillShow();
		Refresh();
	}

	protected override void WillHide()
	{
		base.WillHide();
		// Saves only when the text differs from the stored name, so hiding an unedited pane never
		// calls SetName.
		if (playerNameField.text != PlayerData.Name) {
			PlayerData.SetName(playerNameField.text);
		}
	}

	public override void Refresh()
	{
		base.Refresh ();
		playerNameField.SetText(PlayerData.Name);
		carsOwnedDisplay.SetText(CarManager.Instance.GetPlayerCarCount().ToString());
		// Both the quarter and half fields read the same overall pair; GetFormattedTime picks
		// which of its two times to show.
		quarterTimeDisplay.SetText(GetFormattedTime(ProfileData.overallBestTime, RaceDistance.Quarter));
		halfTimeDisplay.SetText(GetFormattedTime(ProfileData.overallBestTime, RaceDistance.Half));
		totalDistanceDisplay.SetText(ProfileData.TotalDistance.ToString("f2", FormatHelper.numberFormatter));
		totalCashDisplay.SetText(ProfileData.TotalCash.ToString("n0", FormatHelper.numberFormatter));
		totalPremiumDisplay.SetText(ProfileData.TotalPremium.ToString("n0", FormatHelper.numberFormatter));

		// Indexes tierBestTimes by the tier item count, so it needs at least as many entries as
		// tierItems.
		for (int i = 0; i < this.tierItems.Count; i++) {
			BestTimePair timePair = ProfileData.tierBestTimes[i];
			tierItems[i].SetTimes(GetFormattedTime(timePair, RaceDistance.Quarter), GetFormattedTime(timePair, RaceDistance.Half));
		}

		CreateCarList();
	}

	private string GetFormattedTime(BestTimePair timePair, RaceDistance distance) {
		if (distance == RaceDistance.Quarter) {
			return timePair.HasBestQuarterTime ? FormatHelper.FormatTimeMillis(timePair.BestQuarterTime, true) : NoTimeString;
		} else {
			return timePair.HasBestHalfTime ? FormatHelper.FormatTimeMillis(timePair.BestHalfTime, true) : NoTimeString;
		}
	}

	private void CreateCarList () {
		ClearCarList();

		PlayerCar[] cars = CarManager.Instance.GetPlayerCars();

		// Rows alternate prefabs starting with the even one: the first car uses CarItemEven, the
		// second CarItemOdd, and so on.
		bool even = true;
		foreach (PlayerCar car in cars) {
			ProfileCarItem item = CreationHelper.SpawnLocal<ProfileCarItem>(even ? CarItemEven : CarItemOdd, this.carList, this.carSlot.localPosition);
			// Each row is spawned at the slot, then the slot moves down; with carItemHeight 20 and
			// three cars starting at y 0, rows land at 0, -20 and -40 and the slot ends at -60.
			this.carSlot.SetLocalPositionY(this.carSlot.localPosition.y - this.carItemHeight);
			// Each car's row shows only its quarter best time, inserted into the localized
			// "profile_best_car" format.
			string bestTime = string.Format(StringManager.Get("profile_best_car"), GetFormattedTime(car.bestTime, RaceDistance.Quarter));
			item.Set(car.Data.displayName, car.GetParams().Rating.ToString(), bestTime);
			this.carItems.Add(item);
			even = !even;
		}
	}

	private void ClearCarList()
	{
		this.carSlot.localPosition = this.initialCarSlotPosition;
		// Destroys every previously spawned row and empties the list, so repeated refreshes don't
		// stack duplicate rows.
		if (this.carItems.Count > 0) {
			foreach (ProfileCarItem item in this.carItems) {
				Destroy(item.gameObject);
			}
			this.carItems.Clear();
		}
	}

	private void NameAction() {
		// Opens the on-screen keyboard for the name field; the new name is saved when the pane
		// hides.
		playerNameField.ToggleKeyboard(true);
	}
}
