/*
 * Event data that carries one DocumentFieldRule, fixed at construction and exposed through a
 * read-only property.
 */
using System;

namespace Velreto.Client.Charting {
    public class DocumentFieldRuleEventArgs : EventArgs {
        private DocumentFieldRule _rule;

        public DocumentFieldRule Rule
        {
            get { return _rule; }
        }

        public DocumentFieldRuleEventArgs(DocumentFieldRule rule)
        {
            _rule = rule;
        }
    }
}
