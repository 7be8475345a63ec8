/*
 * Drives ReservationStateHandler through the trip with AdvanceToNextState and sets it up from
 * stored data with Initialize. Each advance moves one step, stamps that step's UTC time and raises
 * StateChanged. Initialize sets the state from the reservation's recorded times without raising
 * the event. The third argument of AdvanceToNextState decides whether PassengerEnRoute comes
 * between on board and dropped.
 */
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Foundation
{
    // The trip's state as the chauffeur moves it on (ReservationStateHandler).
    public class ReservationStateHandlerTests
    {
        [Fact]
        public void EachStepMovesOnStampsItsTimeAndRaisesStateChanged()
        {
            var handler = new ReservationStateHandler();
            var seen = new List<ReservationState>();
            // CurrentState is read inside the handler, so the list records the state after each
            // change.
            handler.StateChanged += (s, e) => seen.Add(handler.CurrentState);
            var before = DateTime.UtcNow;

            Assert.Equal(ReservationState.NotStarted, handler.CurrentState);
            // The first step from NotStarted keeps the data and address-book id passed in, and
            // stamps the started time equal to the on-location time.
            handler.AdvanceToNextState("at door 6", "9001", false);
            Assert.Equal("at door 6", handler.StateData);
            Assert.Equal("9001", handler.AddressBookID);
            Assert.Equal(handler.OnLocationTime, handler.StartedTime);
            handler.AdvanceToNextState(null, null, false);
            handler.AdvanceToNextState(null, null, false);
            // Three steps reach Completed; the fifth call raises nothing, so four events are
            // recorded.
            handler.AdvanceToNextState(null, null, false);
            // nothing follows Completed
            handler.AdvanceToNextState(null, null, false);

            Assert.Equal(new[] { ReservationState.OnLocation, ReservationState.PassengerOnBoard, ReservationState.PassengerDropped, ReservationState.Completed }, seen);
            // The stamps run in order, on location then on board then dropped, all between the
            // test's start and now.
            Assert.InRange(handler.OnLocationTime.Value, before, handler.POBTime.Value);
            Assert.InRange(handler.DroppedTime.Value, handler.POBTime.Value, DateTime.UtcNow);
            // Without the en-route step, its time stays unset.
            Assert.Null(handler.PaxEnRouteToDropTime);
        }

        [Fact]
        public void PassengerEnRouteIsAStepOfItsOwnWhenAsked()
        {
            var handler = new ReservationStateHandler();
            // Starts at PassengerOnBoard, three minutes after pickup.
            handler.Initialize(new CurrentReservationComposite { CurrentState = ReservationState.PassengerOnBoard, POBTime = DateTime.UtcNow.AddMinutes(-3) });

            handler.AdvanceToNextState(null, null, true);
            Assert.Equal(ReservationState.PassengerEnRoute, handler.CurrentState);
            Assert.NotNull(handler.PaxEnRouteToDropTime);
            Assert.Null(handler.DroppedTime);

            handler.AdvanceToNextState(null, null, true);
            Assert.Equal(ReservationState.PassengerDropped, handler.CurrentState);
            Assert.NotNull(handler.DroppedTime);
        }

        [Fact]
        public void InitializeTakesTheStateTheTimesShowWithoutAnEvent()
        {
            var handler = new ReservationStateHandler();
            var raised = false;
            handler.StateChanged += (s, e) => raised = true;
            var pob = DateTime.UtcNow.AddMinutes(-10);

            // state unknown, or behind the times: the times win
            handler.Initialize(new CurrentReservationComposite { CurrentState = ReservationState.Unavailable, OnLocationTime = pob.AddMinutes(-5), POBTime = pob });
            // Unavailable with an on-board time becomes PassengerOnBoard, and the stored time is
            // kept as given.
            Assert.Equal(ReservationState.PassengerOnBoard, handler.CurrentState);
            Assert.Equal(pob, handler.POBTime);
            handler.Initialize(new CurrentReservationComposite { CurrentState = ReservationState.NotStarted, StartedTime = pob });
            // A started time alone lifts NotStarted to EnRoute.
            Assert.Equal(ReservationState.EnRoute, handler.CurrentState);
            handler.Initialize(null);
            // Null resets to NotStarted and clears the times.
            Assert.Equal(ReservationState.NotStarted, handler.CurrentState);
            Assert.Null(handler.StartedTime);
            // None of the three Initialize calls raised StateChanged.
            Assert.False(raised);
        }
    }
}
