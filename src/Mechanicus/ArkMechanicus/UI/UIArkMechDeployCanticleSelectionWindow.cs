/*
 * Presents the unlocked canticles not listed in a given filter as a fanned row of cards and
 * reports the one the player picks. Show rebuilds the cards and sets the callback. Keyboard keys,
 * the mouse wheel, Prev and Next move the integer offset currentI through Select(int), which
 * re-runs Refresh to tween every card to a new 3D anchored position. LateUpdate reorders the
 * cards' siblings by depth every frame. Select(Canticle) fires the callback and then Close clears
 * it, while Preview and UnPreview manage one separate card shown above a deploy slot.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Interfaces.Triggers;
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using DG.Tweening;
using Mechanicus.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeployCanticleSelectionWindow : MonoBehaviour
    {
        /// <summary>
        /// FMOD event path played on this window when Show opens it.
        /// </summary>
        [SerializeField, Sirenix.OdinInspector.DrawWithUnity, FMODUnity.EventRef]
        private string openEvent;
        
        //actions
        public event Action<Canticle> OnCanticleSelected;

        //state
        private List<Canticle> canticles = new List<Canticle>();
        private List<UICanticleCard> canticleCards = new List<UICanticleCard>();
        /// <summary>
        /// Spacing between neighbouring cards. Show recomputes x from how many canticles are on
        /// offer and keeps z, so z stays 64 and sets how far each step away from the origin recedes
        /// in depth.
        /// </summary>
        private Vector3 cardOffset = new Vector3(96.0f, 0.0f, 64.0f);
        private float alphaOffset = 0.25f;

        //components
        public Image imgBG;
        public GameObject goContainer;

        public GameObject containerCanticles;
        public UICanticleCard canticleCardPrefab;
        public TextMeshProUGUI noCanticleAvailable;

        /// <summary>
        /// Created by Preview under this window rather than under the card container, so
        /// ResetCanticles does not remove it; only UnPreview destroys it.
        /// </summary>
        private UICanticleCard canticleCardPreview;

        /// <summary>
        /// Kept between -(count-1) and 0 by Select(int). At 0 the last card sits at the origin, and
        /// each step of -1 moves the origin to the card one earlier in the list.
        /// </summary>
        public int currentI;

        private void Awake()
        {
            imgBG.gameObject.SetActive(false);
            // Vector4.zero converts to fully transparent black, so the first fade in Show starts
            // from alpha 0.
            imgBG.color = Vector4.zero;
            goContainer.SetActive(false);
        }

        /// <summary>
        /// Old cards are cleared before the new list is built, and the callback is assigned last,
        /// which replaces any earlier subscriber.
        /// </summary>
        public void Show(List<Canticle> filter, Action<Canticle> onCanticleSelected = null)
        {
            FmodExtensions.SafePlayOneShotAttached(gameObject, openEvent);
            goContainer.gameObject.SetActive(true);
            imgBG.gameObject.SetActive(true);
            // Kills a running fade, such as the fade-out from Close, so its completion cannot
            // deactivate the background after the window has reopened.
            imgBG.DOKill();
            imgBG.DOFade(0.95f, 0.5f);
            
            ResetCanticles();

            // Canticles listed in filter are not offered.
            canticles = SaveManager.Get().dataArk.GetUnlockedCanticles().FindAll(c => !filter.Contains(c));


            currentI = 0;
            float maxIncantations = AssetLibrary.Get<MechanicusLibrary>().canticleConfig.GetAllCanticles().Count;
            // The spacing grows with the share of all canticles on offer. For example, 4 of 8
            // gives Lerp(48, 192, 0.5) = 120, and all of them gives 192.
            cardOffset = new Vector3(Mathf.Lerp(48.0f,192.0f, (float)canticles.Count / maxIncantations), 0.0f, cardOffset.z);


            {
                foreach (Canticle canticle in canticles)
                {
                    UICanticleCard cardUI = Instantiate<UICanticleCard>(canticleCardPrefab, containerCanticles.transform);
                    cardUI.transform.localPosition = Vector3.zero;
                    cardUI.transform.localScale = Vector3.one;
                    cardUI.transform.localEulerAngles = Vector3.zero;

                    canticleCards.Add(cardUI);
                    cardUI.Initialize(canticle);
                    cardUI.onClick = Select;


                    RectTransform rect                = cardUI.GetComponent<RectTransform>();
                    // Each card starts deep at z 500, so the Refresh tween pulls it forward into
                    // place.
                    rect.anchoredPosition3D = new Vector3(0,0,500.0f);
                }

            }


            if (canticles.Count > 0)
            {
                noCanticleAvailable.gameObject.SetActive(false);
            }
            else
            {
                noCanticleAvailable.gameObject.SetActive(true);
            }
            // The first layout is slower (0.25 s) than the 0.1 s used when browsing.
            Refresh(0.25f);

            OnCanticleSelected = onCanticleSelected;
        }
        public void Close()
        {
            imgBG.DOKill();
            // The background fades over 0.5 s and only then is deactivated, while the card
            // container hides at once.
            imgBG.DOFade(0.0f, 0.5f).OnComplete(()=> imgBG.gameObject.SetActive(false));
            
            goContainer.gameObject.SetActive(false);
            OnCanticleSelected = null;
        }
        /// <summary>
        /// Plays the confirm sound and reports the canticle to the callback set by Show. It then
        /// closes, which drops the callback.
        /// </summary>
        public void Select(Canticle canticle)
        {
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_validation_Choix_Cantiques");
            OnCanticleSelected?.Invoke(canticle);
            Close();
        }

        private void Update()
        {
            // Q on AZERTY and A on QWERTY both lower currentI, and D raises it. Select(int)
            // rejects a raise once currentI is already 0.
            if (ApplicationExtensions.IsAzerty())
            {
                // A
                if (Input.GetKeyDown(KeyCode.Q))
                {
                    Select(currentI-1);
                }
                // D
                if (Input.GetKeyDown(KeyCode.D))
                {
                    Select(currentI+1);
                }
            }
            else
            {
                // A
                if (Input.GetKeyDown(KeyCode.A))
                {
                    Select(currentI-1);
                }
                // D
                if (Input.GetKeyDown(KeyCode.D))
                {
                    Select(currentI+1);
                }
            }

            // Wheel down lowers currentI by 1 and wheel up raises it by 1.
            if (Math.Abs(Input.mouseScrollDelta.y) > 0)
            {
                int delta = Input.mouseScrollDelta.y < 0 ? currentI - 1 : currentI + 1;

                Select(delta);
            }
        }

        /// <summary>
        /// Prev moves currentI toward 0 and Next moves it away from 0. Select(int) ignores steps
        /// that go out of range.
        /// </summary>
        public void Prev()
        {
            Select(currentI+1);
        }
        public void Next()
        {
            Select(currentI-1);
        }
        
        /// <summary>
        /// Takes the new offset itself, not a step. Values above 0, or with a magnitude that
        /// reaches the card count, are ignored: with 3 cards only 0, -1 and -2 pass. A valid value
        /// plays the rollover sound and tweens the cards over 0.1 s.
        /// </summary>
        private void Select(int delta)
        {

            // previous positions are positive !
            if (delta > 0 || Math.Abs(delta) >= canticles.Count)
                return;

            currentI = delta;

            FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/M_UI_Rollover_Cantiques");
            Refresh(0.1f);

        }

        /// <summary>
        /// Cards further back (higher z) get lower sibling indices, so they render first and nearer
        /// cards draw over them.
        /// </summary>
        private void LateUpdate()
        {
            //fix sorting layers of cards
            var list = canticleCards.OrderByDescending(o => o.transform.localPosition.z).ToList();
            for (var i = 0; i < list.Count; i++)
            {
                list[i].transform.SetSiblingIndex(i);
            }
        }

        /// <summary>
        /// Destroy removes the old card objects at the end of the frame. Clearing the lists stops
        /// Refresh and LateUpdate from touching them meanwhile.
        /// </summary>
        private void ResetCanticles()
        {
            canticles.Clear();
            canticleCards.Clear();
            foreach (Transform child in containerCanticles.transform)
                Destroy(child.gameObject);
        }

        private void Refresh(float speed=0.1f)
        {
            // Card k gets index currentI + count - 1 - k. With 3 cards and currentI 0 the indices
            // are 2, 1 and 0, so the last card rests at the origin and the earlier cards fan out
            // toward positive x.
            int index = currentI + (canticles.Count - 1);


            // set cards possition
            foreach (UICanticleCard uiCanticleCard in canticleCards)
            {
                //update the panel positionning
                RectTransform rect = uiCanticleCard.GetComponent<RectTransform>();

                Vector3 newX = index * cardOffset;

                // The absolute z pushes cards on both sides of the origin back by the same depth.
                // For example, index -1 with a z offset of 64 gives z 64, not -64.
                rect.DOAnchorPos3D(new Vector3(newX.x, newX.y, Mathf.Abs(newX.z)), speed);
                
                index--;
            }

        }

        /// <summary>
        /// Acts only when the slot holds a canticle. It creates a card at the slot's world
        /// position, lifted 300 units in anchored space.
        /// </summary>
        public void Preview(UIArkMechDeployCanticle slot)
        {
            if (slot.Canticle != null)
            {
                canticleCardPreview = Instantiate<UICanticleCard>(canticleCardPrefab, transform);
                canticleCardPreview.transform.position = slot.transform.position;
                canticleCardPreview.GetComponent<RectTransform>().anchoredPosition += new Vector2(0.0f,300.0f);
                canticleCardPreview.transform.localScale = Vector3.one;
                canticleCardPreview.Initialize(slot.Canticle);
            }
        }
        /// <summary>
        /// Does nothing when no preview card exists.
        /// </summary>
        public void UnPreview()
        {
            if (canticleCardPreview != null)
            {
                Destroy(canticleCardPreview.gameObject);
            }
        }
    }
}
