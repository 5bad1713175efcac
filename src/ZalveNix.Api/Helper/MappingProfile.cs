/*
 * Registers AutoMapper conversions between the domain entities (users, roles, cities, areas,
 * developers, projects, products, images, customers, districts, finishings, property types) and
 * the DTOs the API and services exchange. Every map is declared in the profile constructor, so
 * AutoMapper learns them all at once when the profile is added to its configuration. Most maps end
 * in ReverseMap, so the opposite direction also exists. Explicit member rules cover names that
 * differ between the two sides, computed values, and image bytes held in a nested StorageFile.
 * Members left unlisted are matched by AutoMapper's name convention.
 */
using AutoMapper;
using ZalveNix.Core.Repositories.AuthenticationsDTOS;
using ZalveNix.Data.Repositories.Authentication.AuthenticationsDTOS;
using ZalveNix.Domain.Autherization;
using ZalveNix.Domain.Cities;
using ZalveNix.Service.CitiesService.Dto;
using ZalveNix.Domain.Areas;
using ZalveNix.Service.AreasService.DTO;
using ZalveNix.Domain.Developers;
using ZalveNix.Service.DevelopersService.DTO;
using ZalveNix.Domain.ProjectImages;
using ZalveNix.Service.ProjectImagesService.Dto;
using Microsoft.AspNetCore.Identity;
using ZalveNix.Domain.Projects;
using ZalveNix.Service.ProjectsService.Dto;
using ZalveNix.Domain.Products;
using ZalveNix.Service.ProductsService.Dtos;
using ZalveNix.Domain.ProductImages;
using ZalveNix.Service.ProductImagesService.Dto;
using ZalveNix.Domain.Customers;
using ZalveNix.Service.CustomersService.CustomersDto;
using ZalveNix.Domain.Districts;
using ZalveNix.Service.DistrictsServices.Dto;
using ZalveNix.Domain.Finishings;
using ZalveNix.Service.FinishingsServices.dtos;
using ZalveNix.Domain.Types;
using ZalveNix.Service.TypesServices.Dto;

namespace ElsaVia.Api.Helper
{
    /// <summary>
    /// AutoMapper profile. Its only job is the map registrations in the constructor, which are read
    /// when the profile is added to the mapper configuration.
    /// </summary>
    public class MappingProfile : Profile
    {
        /// <summary>
        /// Declaration order does not matter here, since each CreateMap call only registers a type
        /// pair with its member rules.
        /// </summary>
        public MappingProfile()
        {
            // Two-way map matched purely by member names, so a renamed property on either side
            // silently drops that value.
            CreateMap<RegisterFormDto, ApplicationUser>().ReverseMap();
            // One-way only: no map from UserLiteDto back to ApplicationUser is registered. In each
            // ForMember the first lambda picks the destination member, despite its parameter name,
            // and MapFrom reads from the source.
            CreateMap<ApplicationUser, UserLiteDto>()
                .ForMember(src => src.Email, o =>
                {
                    o.MapFrom(x => x.Email);
                })
                 .ForMember(src => src.FullName, o =>
                 {
                     // FullName is composed rather than copied. FirstName "Sara" and LastName
                     // "Ali" give "Sara Ali". A null part concatenates as empty in C#, so a
                     // missing last name leaves a trailing space.
                     o.MapFrom(x => x.FirstName + " " + x.LastName);
                 })

                .ForMember(src => src.UserName, o =>
                {
                    o.MapFrom(x => x.UserName);
                })
                .ForMember(src => src.Id, o =>
                {
                    o.MapFrom(x => x.Id);
                });


            CreateMap<UserCreateAndUpdateResponse, ApplicationUser>().ReverseMap();
            CreateMap<RoleLiteDto, IdentityRole>().ReverseMap();

            // Two-way City map. The explicit rules are needed because the entity spells the Arabic
            // name NameAranic while the DTO uses NameArabic, and name matching cannot pair those.
            CreateMap<City, CityDto>()
                .ForMember(src => src.NameArabic, o =>
                {
                    o.MapFrom(x => x.NameAranic);
                })
                .ForMember(src => src.Id, o =>
                {
                    o.MapFrom(x => x.Id);
                })
                .ForMember(src => src.NameEnglish, o =>
                {
                    o.MapFrom(x => x.NameEnglish);
                })
           .ForMember(src => src.Displayoreder, o =>
                {
                    o.MapFrom(x => x.Displayoreder);
                }).ReverseMap();

            // AreaDto.City carries the foreign key, the CityId value, not a city name or object.
            // Compare this with AreaLiteDto below.
            CreateMap<Area, AreaDto>()
                .ForMember(src => src.NameArabic, o =>
                {
                    o.MapFrom(x => x.NameArabic);
                })
                .ForMember(src => src.Id, o =>
                {
                    o.MapFrom(x => x.Id);
                })
                .ForMember(src => src.NameEnglish, o =>
                {
                    o.MapFrom(x => x.NameEnglish);
                })
                .ForMember(src => src.City, o =>
                {
                    o.MapFrom(x => x.CityId);
                })
           .ForMember(src => src.Displayoreder, o =>
           {
               o.MapFrom(x => x.Displayoreder);
           }).ReverseMap();



            // A second Area shape for lighter listings, where City is the related city's English
            // name rather than its id.
            CreateMap<Area, AreaLiteDto>()
              .ForMember(src => src.NameArabic, o =>
              {
                  o.MapFrom(x => x.NameArabic);
              })
              .ForMember(src => src.Id, o =>
              {
                  o.MapFrom(x => x.Id);
              })
              .ForMember(src => src.NameEnglish, o =>
              {
                  o.MapFrom(x => x.NameEnglish);
              })
              .ForMember(src => src.Displayoreder, o =>
              {
                  o.MapFrom(x => x.Displayoreder);
              })
              .ForMember(src => src.City, o =>
              {
                  // Reads through the City navigation property, so the source Area needs its City
                  // loaded for this member to carry a name.
                  o.MapFrom(x => x.City.NameEnglish);
              }).ReverseMap();


            // Entity-to-DTO direction for create and update input. ReverseMap supplies the
            // DTO-to-entity direction used when saving.
            CreateMap<Developer, CreateUpdateDeveloperDto>().
                ForMember(src => src.Name, o =>
                {
                    o.MapFrom(x => x.Name);
                })
                .ForMember(src => src.NameInArabic, o =>
                {
                    o.MapFrom(x => x.NameInArabic);
                })
                .ForMember(src => src.Description, o =>
                {
                    o.MapFrom(x => x.Description);
                })
                .ForMember(src => src.DesplayOrder, o =>
                {
                    o.MapFrom(x => x.DesplayOrder);
                })
                .ForMember(src => src.DescriptionInArabic, o =>
                {
                    o.MapFrom(x => x.DescriptionInArabic);
                })
                 .ReverseMap();


            // Declared DTO-to-entity, the reverse of the previous Developer map, so here the DTO
            // is the source.
            CreateMap<DeveloperDetailsDto, Developer>().
              ForMember(src => src.Name, o =>
              {
                  o.MapFrom(x => x.Name);
              })
              .ForMember(src => src.NameInArabic, o =>
              {
                  o.MapFrom(x => x.NameInArabic);
              })
              .ForMember(src => src.Description, o =>
              {
                  o.MapFrom(x => x.Description);
              })
              .ForMember(src => src.DescriptionInArabic, o =>
              {
                  o.MapFrom(x => x.DescriptionInArabic);
              })
              .ForMember(src => src.DesplayOrder, o =>
              {
                  o.MapFrom(x => x.DesplayOrder);
              })
              .ForPath(src => src.StorageFile.ImageInBytes, o =>
              {
                  o.MapFrom(x => x.Picture);
              })
                .ReverseMap();

            // The lite DTO's display-order property is spelled Desplayorder, so it is bound
            // explicitly to the entity's DesplayOrder.
            CreateMap<DeveloperLite, Developer>().
              ForMember(src => src.Name, o =>
              {
                  o.MapFrom(x => x.Name);
              })
              .ForMember(src => src.NameInArabic, o =>
              {
                  o.MapFrom(x => x.NameInArabic);
              })
              .ForMember(src => src.DesplayOrder, o =>
              {
                  o.MapFrom(x => x.Desplayorder);
              })
              .ForPath(src => src.StorageFile.ImageInBytes, o =>
              {
                  o.MapFrom(x => x.Picture);
              })
                .ReverseMap();




            // Besides the image bytes, both Id and StorageFileId are copied, so an incoming DTO
            // can point at an existing image and its file record.
            CreateMap<ProjectImageDto, ProjectImage>().
               ForMember(src => src.IsMain, o =>
               {
                   o.MapFrom(x => x.IsMain);
               })
              .ForPath(src => src.StorageFile.ImageInBytes, o =>
              {
                  o.MapFrom(x => x.Image);
              }).ForMember(src => src.StorageFileId, o =>
              {
                  o.MapFrom(x => x.StorageFileId);
              }).ForMember(src => src.Id, o =>
              {
                  o.MapFrom(x => x.Id);
              })
                .ReverseMap();





            // Full project map, including SEO metadata and pricing fields that the create and
            // update map below does not list.
            CreateMap<ProjectDto, Project>().
             ForMember(src => src.Id, o =>
             {
                 o.MapFrom(x => x.Id);
             })
             .ForMember(src => src.Name, o =>
             {
                 o.MapFrom(x => x.Name);
             })
             .ForMember(src => src.NameInArabic, o =>
             {
                 o.MapFrom(x => x.NameInArabic);
             })
             .ForMember(src => src.Description, o =>
             {
                 o.MapFrom(x => x.Description);
             })
             .ForMember(src => src.DescriptionInArabic, o =>
             {
                 o.MapFrom(x => x.DescriptionInArabic);
             })


             .ForMember(src => src.CityId, o =>
             {
                 o.MapFrom(x => x.CityId);
             })
             .ForMember(src => src.AreaId, o =>
             {
                 o.MapFrom(x => x.AreaId);
             })
             .ForMember(src => src.DeveloperId, o =>
             {
                 o.MapFrom(x => x.DeveloperId);
             })
             .ForMember(src => src.LoacationUrl, o =>
             {
                 o.MapFrom(x => x.LoacationUrl);
             })
               .ForMember(src => src.VideoUrl, o =>
               {
                   o.MapFrom(x => x.VideoUrl);
               })
                .ForMember(src => src.MetaTitle, o =>
                {
                    o.MapFrom(x => x.MetaTitle);
                })
               .ForMember(src => src.MetaDescription, o =>
               {
                   o.MapFrom(x => x.MetaDescription);
               })
                .ForMember(src => src.MetaKeyWords, o =>
                {
                    o.MapFrom(x => x.MetaKeyWords);
                })
               .ForMember(src => src.SEO, o =>
               {
                   o.MapFrom(x => x.SEO);
               }).ForMember(src => src.MaxPrice, o =>
               {
                   o.MapFrom(x => x.MaxPrice);
               }).ForMember(src => src.MinPrice, o =>
               {
                   o.MapFrom(x => x.MinPrice);
               }).ForMember(src => src.CashPricePercentage, o =>
               {
                   // Source and destination spell this member differently (CachPrisePresentage
                   // against CashPricePercentage), so it must be bound explicitly.
                   o.MapFrom(x => x.CachPrisePresentage);
               })
                .ForMember(src => src.MaintenancePercentage, o =>
                {
                    o.MapFrom(x => x.MaintenancePercentage);
                })

                .ReverseMap();


            // Lists only the core, location and media members. Any other members sharing a name on
            // both types are still filled by convention.
            CreateMap<ProjectCreateUpdateDto, Project>().
             ForMember(src => src.Id, o =>
             {
                 o.MapFrom(x => x.Id);
             })
             .ForMember(src => src.Name, o =>
             {
                 o.MapFrom(x => x.Name);
             })
             .ForMember(src => src.NameInArabic, o =>
             {
                 o.MapFrom(x => x.NameInArabic);
             })
             .ForMember(src => src.Description, o =>
             {
                 o.MapFrom(x => x.Description);
             })
             .ForMember(src => src.DescriptionInArabic, o =>
             {
                 o.MapFrom(x => x.DescriptionInArabic);
             })


             .ForMember(src => src.CityId, o =>
             {
                 o.MapFrom(x => x.CityId);
             })
             .ForMember(src => src.AreaId, o =>
             {
                 o.MapFrom(x => x.AreaId);
             })
             .ForMember(src => src.DeveloperId, o =>
             {
                 o.MapFrom(x => x.DeveloperId);
             })
             .ForMember(src => src.LoacationUrl, o =>
             {
                 o.MapFrom(x => x.LoacationUrl);
             })
               .ForMember(src => src.VideoUrl, o =>
               {
                   o.MapFrom(x => x.VideoUrl);
               })
                .ReverseMap();


            // Two-way product details map that relies entirely on name matching.
            CreateMap<ProductDeatilsDto, Product>().ReverseMap();
            // Deliberately one-directional: creation input becomes a Product, but no map turns a
            // Product into ProductCreateDto.
            CreateMap<ProductCreateDto, Product>();

            // Same nested-file rule as project images: the DTO's Image bytes go into the product
            // image's StorageFile.
            CreateMap<ProductImageDto, ProductImage>()
              .ForPath(src => src.StorageFile.ImageInBytes, o =>
              {
                  o.MapFrom(x => x.Image);
              })
                .ReverseMap();

            // Customer, district, finishing and property-type maps are convention-only and
            // two-way, so paired members must share names exactly.
            CreateMap<CustomerDto, Customer>().ReverseMap();
            CreateMap<DistrictCreateUpdateDto, District>().ReverseMap();
            CreateMap<FinishingCreateUpdateDto, Finishing>().ReverseMap();
            // The domain type here is PropertyType, not a type named after the DTO's prefix.
            CreateMap<TypeCreateUpdateDto, PropertyType>().ReverseMap();
        }
    }
}
