/*
 * Options screen that mirrors the music, sound and notification flags from Options as full or
 * dimmed icons with localized on/off labels, and routes button actions to free fuel, credits,
 * purchase restore, language switching and game-service logout. Each toggle flips the stored flag
 * and then calls Refresh, so the display is always rebuilt from Options rather than tracked
 * locally.
 */
using UnityEngine;
using Fabric;
using DG.Tweening;

public class OptionsPane : Pane
{
	public SpriteRenderer musicIcon;
	public TMPStringLabel musicLabel;
	public SpriteRenderer soundIcon;
	public TMPStringLabel soundLabel;
	public GameObject freeFuelButton;
	public SpriteRenderer freeFuelIcon;
	public SpriteRenderer notificationIcon;
	public TMPStringLabel notificationLabel;
	public GameObject languageButton;
	public SpritableTextMeshPro languageLabel;
	public GameObject controlPopup;
	public GameObject languagePopup;
	public GameObject GPSLogoutButton;

	/// <summary>
	/// Polled every frame, so the logout button appears or disappears as soon as authentication
	/// changes while the pane is open.
	/// </summary>
	void Update() {
		GPSLogoutButton.SetActive(GameServices.IsPlayerAuthenticated());
	}

	protected override void WillShow()
	{
		base.WillShow();
		Refresh();
		// Hides the debug language buttons while this pane is showing; WillHide turns them back
		// on.
		DebugLangButtons.show = false;
		// Both popups start closed on every show, whatever state they were left in.
		controlPopup.SetActive(false);
		languagePopup.SetActive(false); 
	}

	protected override void WillHide()
	{
		base.WillHide();
		DebugLangButtons.show = true;
	}

	public override void Refresh()
	{
		// An enabled setting shows its icon at full alpha and an "on" label, a disabled one at 0.4
		// alpha with the "off" label; sound and notifications follow the same pattern.
		if (Options.MusicEnabled) {
			musicIcon.SetSpriteAlpha(1f);
			musicLabel.RefreshWithId("options_music_on");
		} else {
			musicIcon.SetSpriteAlpha(0.4f);
			musicLabel.RefreshWithId("options_music_off");
		}

		if (Options.SoundEnabled) {
			soundIcon.SetSpriteAlpha(1f);
			soundLabel.RefreshWithId("options_sound_on");
		} else {
			soundIcon.SetSpriteAlpha(0.4f);
			soundLabel.RefreshWithId("options_sound_off");
		}

		if (Options.NotificationsEnabled) {
			notificationIcon.SetSpriteAlpha(1f);
			notificationLabel.RefreshWithId("options_notifications_on");
		} else {
			notificationIcon.SetSpriteAlpha(0.4f);
			notificationLabel.RefreshWithId("options_notifications_off");
		}

		// Uses Unity's object truth test, so a missing or destroyed button is skipped; with
		// unlimited fuel the free fuel offer is hidden.
		if (freeFuelButton) {
			freeFuelButton.SetActive(!PlayerData.UnlimitedFuel);
		}
	}

	/// <summary>
	/// No caller of the private action methods appears in this class.
	/// </summary>
	private void MusicAction()
	{
		Options.MusicEnabled = !Options.MusicEnabled;
		Refresh();
	}

	private void SoundAction()
	{
		Options.SoundEnabled = !Options.SoundEnabled;
		Refresh();
	}

	private void GetFreeFuelAction()
	{
		MenuControl.instance.ShowMechanic(MechanicPane.Mode.Fuel);
	}

	private void NotificationAction()
	{
		Options.NotificationsEnabled = !Options.NotificationsEnabled;
		Refresh();
	}

	private void CreditsAction() {
		MenuControl.instance.creditsWindow.Show();
	}

	private void RestoreAction() {
		// Restore is attempted only when a connection is reported; otherwise a no-network popup is
		// shown instead.
		if (Device.IsConnected()) {
			StoreManager.RestorePurchases();
		}
		else {
			PopupManager.CreateNoNetPopup();
		}
	}

	private void LanguageAction() {
		StringManager.ForceEnglish = !StringManager.ForceEnglish;
		// Open popups are cleared before the current scene is reloaded, so its text is rebuilt
		// under the new language setting.
		PopupManager.ClearAll();
		Application.LoadLevel(Application.loadedLevelName);
		Refresh();
	}

	private void GPSLogOut() {
		GameServices.LogOut();
	}

	public void ChangeLanguage(string langId) {
		StringManager.SwitchTo(langId);
		PopupManager.ClearAll();
		Application.LoadLevel(Application.loadedLevelName);
		Refresh();
	}

	private void ControlAction() {
		controlPopup.SetActive(true);
	}

	private void CloseControlPopup() {
		controlPopup.SetActive(false);
	}
	private void LanguageShow() {
		languagePopup.SetActive(true); 
	}

	private void LanguageHide() {
		languagePopup.SetActive(false); 
	}
}
