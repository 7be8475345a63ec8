// The app's files import this namespace; it has no types of its own yet.
namespace Zalretor.Chauffeur.Services.Platform { }
