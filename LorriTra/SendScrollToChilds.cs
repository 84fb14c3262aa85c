/*
 * Makes an outer ScrollRect pass pointer drag events on to a list of nested ScrollRects, so a drag
 * on the container drives each inner scroll view. The list is filled lazily on the first forwarded
 * event. Before each forwarded event, every inner content is widened to the widest inner content.
 * Only OnInitializePotentialDrag also runs the base ScrollRect handler. The begin, drag and end
 * overrides skip it, so the container's own drag scrolling does not run.
 */
namespace LorriTra
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;

	/**
		Use on a horizontal scrollrect container of scrollrects, child :
		horizontal == false
		vertical == true
		ScrollRect's content have also to have the same image width to avoid jump when drag begin
	 */
	public class SendScrollToChilds : ScrollRect
	{
		/// <summary>
		/// Inner ScrollRects that receive the forwarded events; if filled in the inspector,
		/// automatic collection is skipped.
		/// </summary>
		public List<ScrollRect> childs = new List<ScrollRect>();

		/// <summary>
		/// Shared path for every forwarded event: collect the children if needed, equalise content
		/// widths, then call the handler on each child in list order.
		/// </summary>
		private void DoForChilds<T>(Action<T> action) where T : IEventSystemHandler 
		{
			// Collection only happens while the list is empty, so once filled it is kept; scroll
			// views added later are not picked up.
			if (this.childs.Count == 0) {
				foreach (Transform child in this.transform) {
					if (child != this.transform) {
						// GetComponentsInChildren covers each child and its whole subtree, so
						// every ScrollRect under a direct child is added, nested ones included.
						foreach (ScrollRect horizontalScrollRect in child.GetComponentsInChildren<ScrollRect>()) {
							this.childs.Add(horizontalScrollRect);
						}
					}
                }
            }

            // Get Max width
            float maxWidth = 0;
			// The widest content rect among all children sets the common width.
			foreach (ScrollRect horizontalScrollRect in this.childs) {
				RectTransform content = horizontalScrollRect.content.GetComponent<RectTransform>();
				float width = content.rect.width;

				if (maxWidth < width) {
					maxWidth = width;
				}
            }

            // Process classing the scrollrects
            foreach (ScrollRect horizontalScrollRect in this.childs) {
				// Example: contents 300 and 500 wide; the 300 one is resized to 500 with its
				// current anchors, and the 500 one is left as is.
				if (horizontalScrollRect.content.GetComponent<RectTransform>().rect.width != maxWidth) {
                    // Save content rect widht with current anchor
					horizontalScrollRect.content.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, maxWidth);
                }
				// ScrollRect implements each drag handler interface used here, so the cast through
				// object succeeds for every T passed by the overrides.
				action((T)(object)horizontalScrollRect);
            }
		}

        /// <summary>
        /// Scrolls every listed child back to its left edge; before the first drag event fills the
        /// list this does nothing.
        /// </summary>
        public void ResetPositions()
        {
            foreach (ScrollRect horizontalScrollRect in this.childs)
            {
                horizontalScrollRect.horizontalNormalizedPosition = 0;
            }
        }

        public override void OnInitializePotentialDrag(PointerEventData eventData)
		{
			this.DoForChilds<IInitializePotentialDragHandler>(delegate(IInitializePotentialDragHandler parent) 
			{
				parent.OnInitializePotentialDrag(eventData);
			});

			// Unlike the other overrides, this one also lets the container run its own
			// potential-drag setup, after the children.
			base.OnInitializePotentialDrag(eventData);
		}

		public override void OnDrag(PointerEventData eventData)
		{
			this.DoForChilds<IDragHandler>(delegate(IDragHandler parent) 
            {
				parent.OnDrag(eventData);
			});
		}

		public override void OnBeginDrag(PointerEventData eventData)
		{
			this.DoForChilds<IBeginDragHandler>(delegate(IBeginDragHandler parent) 
            {
				parent.OnBeginDrag(eventData);
			});
		}

		public override void OnEndDrag(PointerEventData eventData)
		{
			this.DoForChilds<IEndDragHandler>(delegate(IEndDragHandler parent) 
			{
				parent.OnEndDrag(eventData);
			});
		}
	}
}
