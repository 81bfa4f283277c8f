namespace Velreto.Client.CarePlan {
}
