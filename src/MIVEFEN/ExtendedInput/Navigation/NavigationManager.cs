/*
 * Keyboard menu navigation. Items register in a shared static list, and the first registration
 * spawns a manager under the persistent anchor whose Update reads the keys. Move keeps only
 * selectable items of the highest priority, orders them top to bottom, then left to right, and
 * steps the selection with wraparound. Deregistering the selected item clears the selection.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace MIVEFEN.ExtendedInput.Navigation
{
    public interface INavigatable
    {
        void NaviSelect();
        void NaviDeselect();
        void NaviAccept();
        bool IsNaviSelectable();
        Vector2 GetNaviPosition();
        int GetNaviPriority();
    }

    /// <summary>
    /// Moves the selection on MenuLeft / MenuRight among the selectable items of the highest priority,
    /// in reading order, and accepts the selected item on Accept.
    /// </summary>
    public class NavigationManager : MonoBehaviour
    {
        private static readonly List<INavigatable> items = new List<INavigatable>();
        private static NavigationManager instance;

        public static INavigatable Selected { get; private set; }

        public static void RegisterItem(INavigatable item)
        {
            // The manager is made once and lives under the anchor that survives scene loads, as
            // the static item list does.
            if (!instance)
            {
                instance = CreationHelper.SpawnScriptInstance<NavigationManager>(PersistentAnchor.Get());
            }
            items.Add(item);
        }

        public static void DeregisterItem(INavigatable item)
        {
            items.Remove(item);
            if (item == Selected) Selected = null;
        }

        private void Update()
        {
            if (GameInput.IsKeyDown(GameKey.MenuLeft)) Move(-1);
            if (GameInput.IsKeyDown(GameKey.MenuRight)) Move(1);
            if (GameInput.IsKeyDown(GameKey.Accept) && Selected != null) Selected.NaviAccept();
        }

        private static void Move(int step)
        {
            List<INavigatable> selectable = items.Where(i => i.IsNaviSelectable()).ToList();
            if (selectable.Count == 0) return;
            int priority = selectable.Max(i => i.GetNaviPriority());
            List<INavigatable> row = selectable.Where(i => i.GetNaviPriority() == priority)
                .OrderByDescending(i => i.GetNaviPosition().y).ThenBy(i => i.GetNaviPosition().x).ToList();
            // If nothing in the row is selected, right picks the first item and left the last.
            // Otherwise, in a row of 3 at index 0, left gives (0−1+3)%3 = 2; adding Count keeps
            // the index from going negative.
            int index = row.IndexOf(Selected);
            index = index < 0 ? (step > 0 ? 0 : row.Count - 1) : (index + step + row.Count) % row.Count;
            // The old selection is deselected even when it is not in the new row.
            if (Selected != null) Selected.NaviDeselect();
            Selected = row[index];
            Selected.NaviSelect();
        }
    }
}
