using System;
using Zalretor.Chauffeur.Constants;

namespace Zalretor.Chauffeur.Entities
{
    /// <summary>
    /// The trip state of the current reservation as the chauffeur moves it on, one tap at a time:
    /// NotStarted/EnRoute -> OnLocation -> PassengerOnBoard -> (PassengerEnRoute) -> PassengerDropped -> Completed.
    /// Each step stamps its time (UTC) and keeps the data that goes with it (the location or notes the chauffeur gave,
    /// the FBO's address book ID), then raises StateChanged.
    /// </summary>
    public class ReservationStateHandler
    {
        public event EventHandler StateChanged;

        public ReservationStateHandler()
        {
            CurrentState = ReservationState.NotStarted;
        }

        public ReservationState CurrentState { get; private set; }

        // what goes with the last step: the on-location details, trip notes...
        public string StateData { get; private set; }

        // the address book entry (an FBO) of the last step, if any
        public string AddressBookID { get; private set; }

        public DateTime? StartedTime { get; private set; }
        public DateTime? OnLocationTime { get; private set; }
        public DateTime? POBTime { get; private set; }
        public DateTime? PaxEnRouteToDropTime { get; private set; }
        public DateTime? DroppedTime { get; private set; }

        /// <summary>
        /// Takes the state and times of the reservation. A reservation whose state isn't known (Unavailable)
        /// is in the state its times show. Raises no event.
        /// </summary>
        public void Initialize(CurrentReservationComposite reservation)
        {
            StateData = null;
            AddressBookID = null;
            PaxEnRouteToDropTime = null;

            if (reservation == null)
            {
                CurrentState = ReservationState.NotStarted;
                StartedTime = OnLocationTime = POBTime = DroppedTime = null;
                return;
            }

            StartedTime = reservation.StartedTime;
            OnLocationTime = reservation.OnLocationTime;
            POBTime = reservation.POBTime;
            DroppedTime = reservation.DroppedTime;

            var fromTimes = reservation.StateFromTimes();
            var state = reservation.CurrentState;
            if (state == ReservationState.Unavailable || state < fromTimes)
            {
                state = fromTimes;
            }
            CurrentState = state;
        }

        /// <summary>
        /// Moves to the next state. From PassengerOnBoard the trip goes to PassengerEnRoute (en route to the drop-off)
        /// when withPassengerEnRoute is set, otherwise straight to PassengerDropped. Nothing follows Completed.
        /// </summary>
        public void AdvanceToNextState(string stateData, string addressBookId, bool withPassengerEnRoute)
        {
            var now = DateTime.UtcNow;
            ReservationState next;

            switch (CurrentState)
            {
                case ReservationState.NotStarted:
                case ReservationState.EnRoute:
                case ReservationState.Unavailable:
                    next = ReservationState.OnLocation;
                    StartedTime = StartedTime ?? now;
                    OnLocationTime = now;
                    break;

                case ReservationState.OnLocation:
                    next = ReservationState.PassengerOnBoard;
                    POBTime = now;
                    break;

                case ReservationState.PassengerOnBoard:
                    if (withPassengerEnRoute)
                    {
                        next = ReservationState.PassengerEnRoute;
                        PaxEnRouteToDropTime = now;
                    }
                    else
                    {
                        next = ReservationState.PassengerDropped;
                        DroppedTime = now;
                    }
                    break;

                case ReservationState.PassengerEnRoute:
                    next = ReservationState.PassengerDropped;
                    DroppedTime = now;
                    break;

                case ReservationState.PassengerDropped:
                    next = ReservationState.Completed;
                    break;

                default:
                    return;
            }

            StateData = stateData;
            AddressBookID = addressBookId;
            CurrentState = next;

            StateChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
