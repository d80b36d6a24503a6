namespace Ralrolio.Core.Infraestructure.Adapter.AutoMapper
{
    /// <summary>
    /// Base of the service profiles: the maps each profile registers in Configure are created with the profile.
    /// </summary>
    public abstract class EntityProfile : global::AutoMapper.Profile
    {
        protected EntityProfile()
        {
            Configure();
        }

        protected abstract void Configure();
    }
}
