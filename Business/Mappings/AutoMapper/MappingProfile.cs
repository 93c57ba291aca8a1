/*
 * Declares the AutoMapper maps between entities and their list and detail DTOs. Every map also
 * works back from DTO to entity through ReverseMap, and properties are matched by name unless set
 * otherwise.
 */
using AutoMapper;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroups;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;

namespace Business.Mappings.AutoMapper
{
    public class MappingProfile : Profile
    {
        public MappingProfile()
        {
            CreateMap<PersonCompany, PersonCompanyGetList>().ReverseMap();

            CreateMap<PersonDepartment, PersonDepartmentGetList>().ReverseMap();
            CreateMap<PersonBlock, PersonBlockGetList>().ReverseMap();

            // The DTO's company, department and block names are flattened from the person's
            // navigation properties. AutoMapper evaluates these MapFrom expressions null-safely,
            // so a person whose related entity is null gets a null name instead of an exception.
            CreateMap<Person, PersonGetListDetailDto>()
                .ForMember(dest => dest.CompanyName, opts => opts.MapFrom(src => src.PersonCompany.Name))
                .ForMember(dest => dest.DepartmentName, opts => opts.MapFrom(src => src.PersonDepartment.Name))
                .ForMember(dest => dest.BlockName, opts => opts.MapFrom(src => src.PersonBlock.Name)).ReverseMap();

            CreateMap<Valtelix_DeviceSetting, DeviceGetListDetail>().ReverseMap();

            CreateMap<Valtelix_AccessGroup, Valtelix_AccessGroupGetListDetailDto>().ReverseMap();

            CreateMap<LedPanel, LedPanelGetListDetails>().ReverseMap();


            // Full type names are written because the namespaces of these two DTOs are not
            // imported above.
            CreateMap<Entities.Concrete.Valtelix_GlobalZone, Entities.ComplexTypes.Mw305Dtos.Valtelix_GlobalZoneDtos.Valtelix_GlobalZoneGetListDetailDto>().ReverseMap();

            CreateMap<Entities.Concrete.Valtelix_MasterRelay, Entities.ComplexTypes.Mw305Dtos.Valtelix_MasterRelaies.Valtelix_MasterRelayGetListDetailDto>().ReverseMap();

        }
    }
}
