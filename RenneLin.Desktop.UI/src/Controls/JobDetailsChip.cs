using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace RenneLin.Desktop.UI.Controls;

/// <summary>
/// A toggle button styled as a horizontal "card" chip, used in the Job Details header.
/// Extends ToggleButton (not Button) to preserve Toggle-pattern automation semantics.
/// Expand/Collapse state is exposed via a separate ExpandCollapsePattern delegation.
/// </summary>
public sealed class JobDetailsChip : ToggleButton
{
    public JobDetailsChip()
    {
        // Reuses the ToggleButton default style and template, so the chip gets standard toggle
        // visuals and states.
        this.DefaultStyleKey = typeof(ToggleButton);
    }

    protected override AutomationPeer OnCreateAutomationPeer() =>
        new JobDetailsChipAutomationPeer(this);

    /// <summary>
    /// Raises ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty change event
    /// on the automation peer, matching the given expanded state.
    /// No-op if the automation peer has not yet been created.
    /// </summary>
    public void RaiseExpandCollapseStateChanged(bool isExpanded)
    {
        // The peer exists only once automation has requested it; until then FromElement yields no
        // match and nothing is raised.
        if (FrameworkElementAutomationPeer.FromElement(this) is JobDetailsChipAutomationPeer peer)
        {
            // The old state is the opposite of the new one, so pass the new state: true sends
            // Collapsed to Expanded.
            peer.RaiseStateChanged(
                isExpanded ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded,
                isExpanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);
        }
    }

    /// <summary>
    /// Automation peer that adds the ExpandCollapsePattern to the ToggleButton peer.
    /// </summary>
    private sealed class JobDetailsChipAutomationPeer
        : ToggleButtonAutomationPeer,
          IExpandCollapseProvider
    {
        private readonly JobDetailsChip _owner;

        public JobDetailsChipAutomationPeer(JobDetailsChip owner) : base(owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Both false and an indeterminate null IsChecked count as Collapsed.
        /// </summary>
        public ExpandCollapseState ExpandCollapseState =>
            _owner.IsChecked == true
                ? ExpandCollapseState.Expanded
                : ExpandCollapseState.Collapsed;

        protected override object GetPatternCore(PatternInterface patternInterface)
        {
            // Adds ExpandCollapse alongside the Toggle pattern the base peer provides.
            if (patternInterface == PatternInterface.ExpandCollapse)
                return this;
            return base.GetPatternCore(patternInterface);
        }

        protected override AutomationControlType GetAutomationControlTypeCore() =>
            AutomationControlType.Button;

        /// <summary>
        /// This only sets IsChecked; the expand/collapse event comes from
        /// RaiseExpandCollapseStateChanged.
        /// </summary>
        public void Expand() => _owner.IsChecked = true;

        public void Collapse() => _owner.IsChecked = false;

        /// <summary>
        /// Called by the owner control to propagate state changes.
        /// </summary>
        public void RaiseStateChanged(
            ExpandCollapseState oldState,
            ExpandCollapseState newState)
        {
            RaisePropertyChangedEvent(
                ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty,
                oldState,
                newState);
        }
    }
}
